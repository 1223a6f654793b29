/*
 * Defines code/name pairs for document types and three fixed groups of them, which the context
 * menu turns into submenu entries using the code as each entry's Tag. Group1 holds 7 types, Group2
 * 16 and Group3 14; all 37 codes are two uppercase letters and none repeats across groups.
 */
using System.Collections.Generic;

namespace lorranix.Misc
{
    public class DocType
    {
        public string code { get; set; }
        public string name { get; set; }

        /// <summary>
        /// Allows creation without values, leaving code and name null until they are set.
        /// </summary>
        public DocType() { }

        public DocType(string code, string name) { this.code = code;this.name = name; }
    }

    public class DocTypeGroup
    { 
        /// <summary>
        /// The groups are public static mutable lists, so anything added or removed before the menu
        /// is built changes the entries it shows.
        /// </summary>
        public static List<DocType> Group1 = new List<DocType>() { 
            new DocType("CV","教师简历"),
            new DocType("TB","教考教材"),
            new DocType("SY","教学大纲"),
            new DocType("CI","课程介绍"),
            new DocType("SC","课程表"),
            new DocType("BL","教学博客"),
            new DocType("AM","课程须知") };


        public static List<DocType> Group2 = new List<DocType>() {
            new DocType("CW", "教学课件"),
            new DocType("LN", "讲义"),
            new DocType("AG", "作业"),
            new DocType("FR", "延伸阅读"),
            new DocType("PJ", "教学案例"),
            new DocType("ES", "试卷与答案"),
            new DocType("PA", "阅读材料"),
            new DocType("PI", "教学图片"),
            new DocType("EX", "实践实验"),
            new DocType("QS", "问题习题例题 作业"),
            new DocType("AU", "教学音频"),
            new DocType("KV", "课件视频(短)"),
            new DocType("VI", "教学视频(长)"),
            new DocType("EE", "练习"),
            new DocType("ST", "软件/工具"),
            new DocType("OT", "其他") };


        public static List<DocType> Group3 = new List<DocType>() {

            new DocType("RE", "复习实验材料"),
            new DocType("SP", "例题"),
            new DocType("SM", "专题研讨会"),
            new DocType("CR", "合成资源"),
            new DocType("DO", "下载包"),
            new DocType("MA", "写绘型手稿"),
            new DocType("TE", "名称术语"),
            new DocType("SU", "字幕"),
            new DocType("TR", "视频脚本"),
            new DocType("ZQ", "教学视频带有内嵌字幕"),
            new DocType("ZD", "幕学视频带有双语外挂字幕"),
            new DocType("SH", "主干资源外视频"),
            new DocType("YP", "主干资源外音频"),
            new DocType("TP", "图片格式"),

        };

    }
}
