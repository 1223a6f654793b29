/*
 * Performs two login requests against URLs read from configuration. PasswordLogin posts the
 * username, password and configured client_id and returns the deserialized PasswordLoginToken.
 * TokenLogin posts an access token and returns UserInfo. Both log progress to the console, catch
 * any exception, log its message and return null instead.
 */
using System;
using lorranix.Model.User;
using lorranix.Util;
using Newtonsoft.Json;
using static lorranix.Util.Console;

namespace lorranix.Dao {
    public class User {

        #region 公共方法区

        /// <summary>
        /// 用户登录处理经由密码
        /// </summary>
        public static PasswordLoginToken PasswordLogin(string username, string password) {
            try {
                WriteLine("登录调用-Password");

                string url = Util.Config.getValue("login.password.url");
                WriteLine("url=" + url);
                
                string client_id = Util.Config.getValue("app.client_id");
                WriteLine("client_id=" + client_id);

                var body = new {
                    username,
                    password,
                    client_id
                };
                // The serialized body carries the password, so unlike the resource calls it is
                // never written to the console.
                string json = JsonConvert.SerializeObject(body);

                var data = WebDao.Post<PasswordLoginToken>(url, json);
                return data;
            }
            catch (Exception e) {
                WriteLine("PasswordLogin 发生错严重错误-" + e.Message);
                WriteLine("");
            }

            return null;
        }
        
        /// <summary>
        /// 用户登录处理经由令牌
        /// </summary>
        public static UserInfo TokenLogin(string access_token) {
            try {
                WriteLine("登录调用-Token");

                string url = Util.Config.getValue("login.token.url");
                WriteLine("url=" + url);

                // Only whether a token is present is logged: *** when it has a value, empty text
                // when it is null or empty.
                WriteLine("token=" + (string.IsNullOrEmpty(access_token) ? "" : "***"));

                // The token goes under the key OAUTH_TOKEN, taken verbatim from the anonymous
                // member name.
                var body = new {
                    OAUTH_TOKEN = access_token
                };
                string json = JsonConvert.SerializeObject(body);
                
                var data = WebDao.Post<UserInfo>(url, json);
                return data;
            }
            catch (Exception e) {
                WriteLine("TokenLogin 发生错严重错误-" + e.Message);
                WriteLine("");
            }

            return null;
        }
        #endregion

    }
}
