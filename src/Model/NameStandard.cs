/*
 * Checks a list of file records, pairs each video with its text files, and renames the text files
 * so their names follow the video's name plus a language suffix. GetAltering handles two or three
 * records directly. Larger lists are grouped by shared title, sectitle and paratitle, sorted by
 * how many videos and texts each group holds, and shown in a tree for confirmation. Records are
 * changed in place, so the caller's namesList entries carry the new filename and subtitle values.
 * The returned list holds only the renamed records.
 */
using lorranix.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace lorranix.Model
{
    internal class NameStandard
    {
        ///序号
        public static string idStr = "id";
        ///文件名
        public static string filenameStr = "filename";
        ///标题
        public static string titleStr = "title";
        ///子标题
        public static string sectitleStr = "sectitle";
        ///段落标题（不知用来做什么，应该是段名）
        public static string paratitleStr = "paratitle";
        ///文档类型
        public static string doctypeStr = "doctype";
        ///是否字幕，0正常资源，1是视频对应文本
        public static string subtitleStr = "subtitle";
        //用来标识srt文件（文本的后缀）
        public static string srtStr = ".srt";

        /// <summary>
        /// Appended to the video's full filename, extension included, to name its text file: a.mp4
        /// becomes a.mp4.eng.srt.
        /// </summary>
        public static string engSurfixStr = ".eng.srt";
        /// <summary>
        /// Extensions are compared after lowering the filename, so A.MP4 counts as a video; in
        /// GetAltering any extension not listed here counts as a text.
        /// </summary>
        List<string> videoList = new List<string>() { ".mp4", ".flv", ".avi" };
        List<string> srtList = new List<string>() { ".srt", ".txt" };
        /// <summary>
        /// Only records whose doctype matches one of these, ignoring case, take part in pairing.
        /// </summary>
        List<string> doctypeList = new List<string>() { "VI", "SU" };//分别是doctype对应的视频（VIDEO）和文本（SUBTITLE）

        public List<ThreeName> namesList { get; set; }
        /// <summary>
        /// Receives the string list that the confirmation form reports through its idCallback; if
        /// this is left null, those reports are dropped.
        /// </summary>
        public Action<List<string>> idColorCallback;


        public NameStandard(List<ThreeName> namesList)
        {
            this.namesList = namesList;
        }


        /// <summary>
        /// 一般是适合1视频1文本，1视频MAX文本，MAX视频MAX文本
        /// </summary>
        /// <returns></returns>
        public List<ThreeName> GetAltering(out string errorStr)
        {
            // An empty errorStr with an empty list means sum was 0 or 1, where nothing is done.
            errorStr = string.Empty;
            var list = new List<ThreeName>();
            int sum = namesList.Count;

            // Two records mean one video and one text; three mean one video and two texts, and the
            // second text needs a language name from the user.
            if (sum == 2 || sum == 3)
            {
                // Both filters must keep every record, or the whole call fails with one message; a
                // record passes the title test if title or sectitle is set, or if paratitle is
                // set.
                var doctypePlaceList = namesList.Where(x => doctypeList.Contains(x.doctype.ToUpper())); 
                var titlePlaceList = namesList.Where(x => !(string.IsNullOrEmpty(x.title) && string.IsNullOrEmpty(x.sectitle)) || !string.IsNullOrEmpty(x.paratitle));
                if (doctypePlaceList!=null && doctypePlaceList.Count() == sum)
                {
                    if (titlePlaceList != null && titlePlaceList.Count() == sum)
                    {
                        // Records are split by extension: the video list must hold exactly one
                        // record, and the rest are texts.
                        var tsVideoList = namesList.Where(x => videoList.Contains(Path.GetExtension(x.filename.ToLower()))).ToList();
                        var tsOtherList = namesList.Where(x => !videoList.Contains(Path.GetExtension(x.filename.ToLower()))).ToList();

                        if (tsVideoList.Count == 1)
                        {
                            if (tsOtherList != null && tsOtherList.Count > 0)
                            {
                                var tsVideo = tsVideoList[0];
                                var filename = tsVideo.filename;
                                // Example: video b.flv gives b.flv.eng.srt for the first text.
                                var otherName = filename + engSurfixStr;
                                var tsOther = tsOtherList[0];

                                if (tsOther != null)
                                {
                                    // The video is marked and the first text is renamed at once,
                                    // before any dialog, so these changes stand even if the second
                                    // text fails later.
                                    tsVideo.subtitle = 1;

                                    tsOther.filename = otherName;
                                    list.AddRange(new List<ThreeName>() { tsVideo, tsOther });
                                }
                                if (sum == 3)
                                {
                                    string otherName2 = null;
                                    // The dialog reports the language name through its callback,
                                    // and the name counts only when the dialog ends with OK; a
                                    // cancel leaves errorStr empty with two records in the list.
                                    FrmOtherName ofrm = new Views.FrmOtherName();
                                    ofrm.OtherNameCallback = x =>
                                    {
                                        // With video b.flv and the name fr, this yields
                                        // b.flv.fr.srt.
                                        otherName2 = string.Format("{0}.{1}.srt", filename, x);
                                    };
                                    var result = ofrm.ShowDialog();
                                    ofrm.Dispose();
                                    if (DialogResult.OK == result)
                                    {
                                        if (!string.IsNullOrEmpty(otherName2))
                                        {
                                            // With sum 3 and exactly one video, this count is 2.
                                            if (tsOtherList.Count == 2)
                                            {
                                                var tsOther2 = tsOtherList[1];
                                                if (tsOther2 != null)
                                                {
                                                    tsOther2.filename = otherName2;
                                                    list.Add(tsOther2);
                                                }
                                                else errorStr = "tsOther is null";
                                            }
                                            else errorStr = "文本数不为2";
                                        }
                                        else errorStr = "没有成功获取otherName";
                                    }
                                }
                            }
                            else errorStr = "没有发现不属于videoList的名称";
                        }
                        else
                        {
                            if (tsVideoList.Count < 1) errorStr = "没有视频文件";
                            else errorStr = "视频文件多于1个";
                        }
                    }
                    else
                        errorStr = "至少有一组标题同时没有内容";
                }
                else errorStr = string.Format("至少有1个的doctype不在（{0}）之内。", string.Join(",", doctypeList));
            }
            else if (sum > 3)
            {
                //通过title + sectitle + paratitle 分组
                var groupList = namesList
                    .Where(x => doctypeList.Contains(x.doctype.ToUpper()))
                    .Where(x => !(string.IsNullOrEmpty(x.title) && string.IsNullOrEmpty(x.sectitle)) || !string.IsNullOrEmpty(x.paratitle))
                    .GroupBy(x => new { x.title, x.sectitle, x.paratitle });
                //分组对应添加了
                List<List<ThreeName>> bigList = new List<List<ThreeName>>();
                // Grouping keys are compared by value, so records with equal title, sectitle and
                // paratitle, nulls included, fall into one group. Records failing the doctype or
                // title test were dropped before grouping, whereas on the two- and three-record
                // path they abort the call. Each group is copied into its own list.
                foreach (var g in groupList)
                {
                    List<ThreeName> inlist = new List<ThreeName>();
                    foreach (var c in g)
                    {
                        inlist.Add(c);
                    }
                    bigList.Add(inlist);
                }
                //再分
                List<List<ThreeName>> v1t1List = new List<List<ThreeName>>();
                // Every group lands in exactly one of these five lists by its video and text
                // counts; for example, 2 videos and 0 texts go to vmList, and 2 videos and 1 text
                // go to vmtMList.
                List<List<ThreeName>> v1tMList = new List<List<ThreeName>>();
                List<List<ThreeName>> vmtMList = new List<List<ThreeName>>();
                List<List<ThreeName>> vmList = new List<List<ThreeName>>();
                List<List<ThreeName>> tmList = new List<List<ThreeName>>();
                bigList.ForEach(x => {

                    int vSum = 0;
                    int tSum = 0;
                    x.ForEach(y => {
                        var ext = Path.GetExtension(y.filename.ToLower());
                        if (videoList.Contains(ext))
                        {
                            vSum++;
                        }
                        else tSum++;
                    });

                    if (vSum == 1 && tSum == 1)
                        v1t1List.Add(x);
                    else if (vSum == 1 && tSum > 1)
                        v1tMList.Add(x);
                    else if (vSum > 1 && tSum > 0)
                        vmtMList.Add(x);
                    else if (vSum > 0 && tSum == 0)
                        vmList.Add(x);
                    else if (vSum == 0 && tSum > 0)
                        tmList.Add(x);
                    
                });
                // The tree gets six top nodes: the five categories, then the pairs that will be
                // renamed. It is docked to fill the form that shows it.
                TreeView tv = new TreeView();
                tv.Dock = DockStyle.Fill;
                AddNodes(v1t1List, string.Format("1视频，1文本({0})", v1t1List.Count),tv);
                AddNodes(v1tMList, string.Format("1视频，多文本({0})", v1tMList.Count), tv);
                AddNodes(vmtMList, string.Format("多视频，多文本({0})", vmtMList.Count), tv);
                AddNodes(vmList, string.Format("仅有视频({0})", vmList.Count), tv);
                AddNodes(tmList, string.Format("仅有文本({0})", tmList.Count), tv);

                //dowithList
                List<List<ThreeName>> dowithList = new List<List<ThreeName>>();

                //下一步操作只会用到v1t1List和v1tMList
                v1tMList.ForEach(x =>
                {
                    // Only .srt files are counted, not .txt texts. Once the count passes 1 the
                    // rest are skipped, because only a count of exactly 1 matters.
                    int srtSum = 0;
                    x.ForEach(y =>
                    {
                        if (srtSum > 1) return;
                        var ext = Path.GetExtension(y.filename.ToLower());
                        if (ext == srtStr)
                        {
                            srtSum++;
                        }
                    });
                    // A group of a.mp4, a.srt and a.txt yields the pair a.mp4 and a.srt, dropping
                    // a.txt; a group with two .srt files is left out entirely.
                    if (srtSum == 1)//只能筛选出1视频1文本，有点不适合了
                    {
                        var newList = new List<ThreeName>();
                        var videoM = x.Where(z => videoList.Contains(Path.GetExtension(z.filename.ToLower()))).FirstOrDefault();
                        if (videoM != null)
                            newList.Add(videoM);
                        var srtM = x.Where(z => Path.GetExtension(z.filename.ToLower()) == srtStr).FirstOrDefault();
                        if (srtM != null)
                            newList.Add(srtM);
                        if (newList.Count == 2)
                            dowithList.Add(newList);
                    }
                });
                // Pairs reduced from multi-text groups come first, then the one-video-one-text
                // groups unchanged.
                dowithList.AddRange(v1t1List);
                AddNodes(dowithList, string.Format("将要处理的文件({0})", dowithList.Count), tv);

                frmNameStandard frm = new frmNameStandard(tv);
                frm.idCallback = x =>
                {
                    idColorCallback?.Invoke(x);
                };
                // Nothing is renamed unless the form returns OK; a cancel returns an empty list
                // with errorStr empty.
                if (DialogResult.OK == frm.ShowDialog()) {
                    dowithList.ForEach(x => {

                        var video = x.Where(y => videoList.Contains(Path.GetExtension(y.filename.ToLower()))).FirstOrDefault();
                        // In one-to-one groups the single non-video is the text; in reduced pairs
                        // it is the .srt.
                        var srt = x.Where(y => !videoList.Contains(Path.GetExtension(y.filename.ToLower()))).FirstOrDefault();
                        if (video!=null && srt!=null)
                        {
                            srt.filename = video.filename + engSurfixStr;
                            video.subtitle = 1;
                            // Here the text comes before its video in the result, the reverse of
                            // the order on the two- and three-record path.
                            list.AddRange(new List<ThreeName>() { srt, video });
                        }
                    });
                }
                frm.Dispose();
            }

            return list;
        }

        /// <summary>
        /// Adds one top node labelled tnStr, one child per group labelled with its 1-based number
        /// and size, and one leaf per record showing its id and original-case extension; for
        /// example, a third group of two records becomes 第3组(2).
        /// </summary>
        private void AddNodes(List<List<ThreeName>> list,string tnStr,TreeView tv)
        {
            TreeNode tn = new TreeNode(tnStr);
            var groupCount = list.Count;
            for (int i = 0; i < groupCount; i++)
            {
                TreeNode tn2 = new TreeNode(string.Format("第{0}组({1})", i + 1, list[i].Count));
                list[i].ForEach(x =>
                {
                    var _tn = new TreeNode(string.Format("{0}({1})", x.id, Path.GetExtension(x.filename)));
                    tn2.Nodes.Add(_tn);
                });
                tn.Nodes.Add(tn2);
            }
            tv.Nodes.Add(tn);
        }


    }


    /// <summary>
    /// GetAltering reads doctype, title, sectitle, paratitle and filename from these records and
    /// writes filename and subtitle back.
    /// </summary>
    internal class ThreeName
    {
        public int rowIndex { get; set; }

        public int id { get; set; }

        public string filename { get; set; }

        public string title { get; set; }

        public string sectitle { get; set; }

        public string paratitle { get; set; }

        public string doctype { get; set; }

        /// <summary>
        /// Set to 1 by GetAltering on each video that receives a paired text, and never reset to 0
        /// there.
        /// </summary>
        public int subtitle { get; set; }
    }
}
