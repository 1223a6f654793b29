/*
 * Sends resource and course records to a remote HTTP API and reads them back. Each method gets its
 * base URL from getCatcherApiUrl, appends a fixed path, and calls WebDao.Get or WebDao.Post,
 * returning the result WebDao deserializes. Write calls build an anonymous object, serialize it to
 * JSON with Newtonsoft, and log both the URL and the body before sending. Any exception is caught,
 * written to the console and turned into a null return, so callers must treat null as failure.
 * edit and editCourseField also read the acting user id from Runtime.user.
 */
using System;
using System.Collections.Generic;
using lorranix.Model.Dao;
using lorranix.Model.Ixneren;
using lorranix.Util;
using Newtonsoft.Json;
using static lorranix.Util.Console;

namespace lorranix.Dao {

    public class Data {

        /// <summary>
        /// 获取 Catcher API URL
        /// </summary>
        public static String getCatcherApiUrl() {
            string apidevopment = Util.Config.getValue("data.gaozhi.catcher.api.devopment");
            string api = Util.Config.getValue("data.gaozhi.catcher.api");
            string runMode = Args.getRunMode();
            // In development mode the development URL wins unless it is the empty string. With it
            // set to "" and the mode "development", the plain API URL is returned. In any other
            // mode the development key is read but ignored.
            if (runMode == "development") {
                return apidevopment == "" ? api : apidevopment;
            }

            return api;
        }

        /// <summary>
        /// 获取资源数据列表
        /// </summary>
        public static List<Resource> getResources(string rno) {
            try {
                string api = getCatcherApiUrl();
                string url = api + "/resource/list?rno=" + rno;

                // Any exception from the request or from deserialization is caught below and
                // yields null, which callers can tell apart from an empty list.
                var data = WebDao.Get<List<Resource>>(url);

                return data;
            }
            catch (Exception e) {
                WriteLine("Dao.Data.getResources 发生严重错误-" + e.Message);
            }

            return null;
        }

        /// <summary>
        /// 保存资源记录
        /// </summary>
        public static WebNoDataResult save(Resource res) {
            try {
                string api = getCatcherApiUrl();
                string url = api + "/resource/save";
                WriteLine("POST " + url);

                // Fields are copied one by one into an anonymous object, so the JSON keys are
                // exactly these property names, and any Resource member not listed here is not
                // sent.
                var body = new {
                    id = res.id,
                    rno = res.rno,
                    lessonnumber = res.lessonnumber,
                    resourceno = res.resourceno,
                    title = res.title,
                    sectitle = res.sectitle,
                    paratitle = res.paratitle,
                    author = res.author,
                    description = res.description,
                    doctype = res.doctype,
                    filetype = res.filetype,
                    filename = res.filename,
                    source = res.source,
                    sourcemd5 = res.sourcemd5,
                    refpage = res.refpage,
                    haspublished = res.haspublished,
                    subtitle = res.subtitle,
                    cb_user = res.cb_user,
                    edit_user = res.edit_user,
                };

                string jsonBody = JsonConvert.SerializeObject(body);
                WriteLine("BODY " + jsonBody);

                var data = WebDao.Post<WebNoDataResult>(url, jsonBody);
                return data;
            }
            catch (Exception e) {
                // The error is logged as three lines, with a null message printed as empty text,
                // and then null is returned.
                WriteLine("ERROR");
                WriteLine(e.Message ?? "");
                WriteLine("");
            }

            return null;
        }

        /// <summary>
        /// 删除资源记录
        /// </summary>
        public static WebNoDataResult delete(Resource res) {
            try {
                string api = getCatcherApiUrl();
                string url = api + "/resource/delete";
                WriteLine("POST " + url);

                // Deletion is keyed only on id; no other field of res is sent.
                var body = new {
                    id = res.id,
                };

                string jsonBody = JsonConvert.SerializeObject(body);
                WriteLine("BODY " + jsonBody);

                var data = WebDao.Post<WebNoDataResult>(url, jsonBody);
                return data;
            }
            catch (Exception e) {
                WriteLine("ERROR");
                WriteLine(e.Message ?? "");
                WriteLine("");
            }

            return null;
        }


        /// <summary>
        /// 更新一个资源记录，字段
        /// </summary>
        public static WebNoDataResult edit(int id, string field, string value) {
            try {
                string api = getCatcherApiUrl();
                string url = api + "/resource/edit";
                WriteLine("POST " + url);

                // Anonymous members take their names from the variables, giving the keys id,
                // field, value and user. field and value are sent as given, so value always
                // travels as a string.
                var body = new { id, field, value, user = Runtime.user.user_id };

                string jsonBody = JsonConvert.SerializeObject(body);
                WriteLine("BODY " + jsonBody);

                var data = WebDao.Post<WebNoDataResult>(url, jsonBody);
                return data;
            }
            catch (Exception e) {
                WriteLine("ERROR");
                WriteLine(e.Message ?? "");
                WriteLine("");
            }

            return null;
        }

        /// <summary>
        /// 修改一个课程的字段
        /// </summary>
        public static WebNoDataResult editCourseField(string rno, string field, string val) {
            try {
                string api = getCatcherApiUrl();
                string url = api + "/course/edit";
                WriteLine("POST " + url);

                // Same shape as edit but keyed on rno, and val is renamed to value so both
                // endpoints receive the same key.
                var body = new { rno, field, value = val, user = Runtime.user.user_id };

                string jsonBody = JsonConvert.SerializeObject(body);
                WriteLine("BODY " + jsonBody);

                var data = WebDao.Post<WebNoDataResult>(url, jsonBody);
                return data;
            }
            catch (Exception e) {
                WriteLine("ERROR");
                WriteLine(e.Message ?? "");
                WriteLine("");
            }

            return null;
        }

    }
}
