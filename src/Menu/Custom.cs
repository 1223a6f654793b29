/*
 * Builds the context-menu items for a ListView of resources and wires each clickable entry to a
 * method on a MenuHandler instance. GetCustomContextMenu first hands the ListView to MenuHandler,
 * then creates ten top-level items. Four of them hold submenus: text cleanup, heading-level
 * changes, document-type changes and numbering. The other six have no submenu and carry their own
 * Click handler. The document-type entries are generated from the three static lists in
 * DocTypeGroup, so they follow those lists' contents and order, and the caller decides where to
 * attach the returned items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorranix.Menu
{
    public class Custom

    {

        //自定义浮动菜单，
        private static MenuHandler handler;


        /// <summary>
        /// 生成菜单，可以修改为自己需要的菜单
        /// </summary>
        /// <returns></returns>
        public static List<ToolStripMenuItem> GetCustomContextMenu(ListView listView)
        {
             handler = new MenuHandler();
            // setListView is called on the type rather than on the new handler instance. It runs
            // before any item is created, so the ListView is supplied before any click can reach a
            // handler.
            MenuHandler.setListView(listView);

            //清理
            ToolStripMenuItem mainfunc = new ToolStripMenuItem("清理字符");

            ToolStripMenuItem lb1 = new ToolStripMenuItem("去结尾符号");
            lb1.Click += new EventHandler(handler.CleanCharAuto_Click);
            mainfunc.DropDownItems.Add(lb1);

            ToolStripMenuItem ctl1 = new ToolStripMenuItem("中文变英文");
            ctl1.Click += new EventHandler(handler.Cn2En_Click);
            mainfunc.DropDownItems.Add(ctl1);

            ToolStripMenuItem ctl2 = new ToolStripMenuItem("去掉文件扩展名");
            ctl2.Click += new EventHandler(handler.CleanFileExtName_Click);
            mainfunc.DropDownItems.Add(ctl2);

            ToolStripMenuItem title = new ToolStripMenuItem("标题转换");

            ToolStripMenuItem ctll1 = new ToolStripMenuItem("一级降二级");
            // All six heading items share Title_Level_Click, so the two-digit Tag is what
            // distinguishes them. It pairs with the label, e.g. "12" is on the level-one-to-two
            // item and "32" on the level-three-to-two item.
            ctll1.Tag = "12";
            title.DropDownItems.Add(ctll1);
            ctll1.Click += new EventHandler(handler.Title_Level_Click);



            ToolStripMenuItem ctll2 = new ToolStripMenuItem("一级降三级");
            title.DropDownItems.Add(ctll2);
            ctll2.Tag = "13";
            ctll2.Click += new EventHandler(handler.Title_Level_Click);



            ToolStripMenuItem ctll3 = new ToolStripMenuItem("二级降三级");
            title.DropDownItems.Add(ctll3);
            ctll3.Tag = "23";
            ctll3.Click += new EventHandler(handler.Title_Level_Click);


            ToolStripMenuItem ctll4 = new ToolStripMenuItem("三级升二级");
            title.DropDownItems.Add(ctll4);
            ctll4.Tag = "32";
            ctll4.Click += new EventHandler(handler.Title_Level_Click);



            ToolStripMenuItem ctll5 = new ToolStripMenuItem("三级升一级");
            title.DropDownItems.Add(ctll5);
            ctll5.Tag = "31";
            ctll5.Click += new EventHandler(handler.Title_Level_Click);


            ToolStripMenuItem ctll6 = new ToolStripMenuItem("二级升一级");
            title.DropDownItems.Add(ctll6);
            ctll6.Tag = "21";
            ctll6.Click += new EventHandler(handler.Title_Level_Click);

            //文献类型转换

            ToolStripMenuItem typeChange = new ToolStripMenuItem("修改文献类型");


            ToolStripMenuItem type1 = new ToolStripMenuItem("课程信息类");
            // Adds one entry per DocType in Group1, labeled code then name (e.g. "CV 教师简历") with
            // the bare code in Tag. Every generated entry across the three groups goes to the same
            // DocType_Change_Click, so Tag or text is what tells the entries apart.
            Misc.DocTypeGroup.Group1.ForEach(g => {
                ToolStripMenuItem menu = new ToolStripMenuItem(g.code + " " + g.name);
                menu.Tag = g.code;
                menu.Click += handler.DocType_Change_Click;
                type1.DropDownItems.Add(menu);
            });
            typeChange.DropDownItems.Add(type1);

            ToolStripMenuItem type2 = new ToolStripMenuItem("课节内容常用类");
            Misc.DocTypeGroup.Group2.ForEach(g => {
                ToolStripMenuItem menu = new ToolStripMenuItem(g.code + " " + g.name);
                menu.Tag = g.code;
                menu.Click += handler.DocType_Change_Click;
                type2.DropDownItems.Add(menu);
            });
            typeChange.DropDownItems.Add(type2);


            ToolStripMenuItem type3 = new ToolStripMenuItem("课节内容不常用类");
            Misc.DocTypeGroup.Group3.ForEach(g => {
                ToolStripMenuItem menu = new ToolStripMenuItem(g.code + " " + g.name);
                menu.Tag = g.code;
                menu.Click += handler.DocType_Change_Click;
                type3.DropDownItems.Add(menu);
            });
            typeChange.DropDownItems.Add(type3);

            ToolStripMenuItem genName = new ToolStripMenuItem("生成文件名");

            genName.Click += handler.GenerateFileName_Click;

            ToolStripMenuItem genType = new ToolStripMenuItem("生成文件类型");

            genType.Click += handler.GenerateFileType_Click;

            //自动编号
            ToolStripMenuItem autoNo = new ToolStripMenuItem("自动编号");
            // The numbering submenu holds six entries, each with its own handler; four of them
            // shift numbers by plus or minus 100 or 10, as their labels say.
            ToolStripMenuItem autoNo0 = new ToolStripMenuItem("字段内自动编号");
            autoNo0.Click += handler.Auto_No_Click;
            autoNo.DropDownItems.Add(autoNo0);

            ToolStripMenuItem autoNo1 = new ToolStripMenuItem("根据title智能编号");
            autoNo1.Click += handler.AI_No_Click;
            autoNo.DropDownItems.Add(autoNo1);

            ToolStripMenuItem autoNo2 = new ToolStripMenuItem("编号加100");
            autoNo2.Click += handler.NoPlus100_Click;
            autoNo.DropDownItems.Add(autoNo2);


            ToolStripMenuItem autoNo3 = new ToolStripMenuItem("编号加10");
            autoNo3.Click += handler.NoPlus10_Click;
            autoNo.DropDownItems.Add(autoNo3);

            ToolStripMenuItem autoNo4 = new ToolStripMenuItem("编号减100");
            autoNo4.Click += handler.NoMinus100_Click;
            autoNo.DropDownItems.Add(autoNo4);


            ToolStripMenuItem autoNo5 = new ToolStripMenuItem("编号减10");
            autoNo5.Click += handler.NoMinus10_Click;
            autoNo.DropDownItems.Add(autoNo5);


            //主干资源
            ToolStripMenuItem convertMain = new ToolStripMenuItem("主干资源");
            convertMain.Click += handler.Main_Res_Click;

            ToolStripMenuItem downloadPage = new ToolStripMenuItem("生成下载列表页面"); downloadPage.Click += handler.DownLoadPage_Click;

            ToolStripMenuItem miLocalFile = new ToolStripMenuItem("重命名本地文件");
            miLocalFile.Click += handler.MiRenameLocalFile_Click;

            ToolStripMenuItem miMp4_Srt_Name = new ToolStripMenuItem("规整名称MP4--SRT");

            miMp4_Srt_Name.Click += handler.MiMp4_Srt_Name_Click;

            // The order of this list is the order in which the top-level items appear when the
            // caller adds them in sequence. An item created above but left out of this list would
            // never be shown.
            return new List<ToolStripMenuItem>() { mainfunc, title, typeChange, genName, genType, autoNo, convertMain, downloadPage ,
            miLocalFile ,miMp4_Srt_Name};
        }
    }
}
