/*
 * Models one resource record as flat properties and lets callers read or write any property by
 * name at runtime through reflection. GetValue and SetValue match names case-insensitively against
 * every public property, including _status, and stop at the first match. An empty or unknown name
 * reads as an empty string or null and writes nothing. SetValue converts mismatched values through
 * Convert before assigning, and reports failures in a message box instead of throwing. The
 * constructor stamps both user fields from Runtime.user.
 */
using System;

namespace lorranix.Model.Ixneren
{
    public class Resource
    {
       
        public string _status { get; set; }

        /// <summary>
        /// Runtime.user must be set before any Resource is created, because its user_id is read
        /// here for both the creator and editor fields, so edit_user starts equal to cb_user.
        /// </summary>
        public Resource()
        {
            cb_user = Runtime.user.user_id;
            edit_user = Runtime.user.user_id;
        }

        public int id { get; set; }

        public string rno { get; set; }
        public string title { get; set; }
        public string sectitle { get; set; }
        public string paratitle { get; set; }
        public string author { get; set; }
        public string resourceno { get; set; }
        public int lessonnumber { get; set; }
        public string source { get; set; }
        public string sourcemd5 { get; set; }
        public string refpage { get; set; }
        public string filename { get; set; }
        public string doctype { get; set; }
        public string filetype { get; set; }
        public int subtitle { get; set; }
        public string description { get; set; }
        public int haspublished { get; set; }
        public string cb_user { get; set; }
        public string edit_user { get; set; }
        public string xunlei { get; set; }


        /// <summary>
        /// With StringValue true the result is always a string: "" for an empty or unmatched name
        /// or a null property, otherwise ToString(), e.g. lessonnumber 3 gives "3". With false, the
        /// raw boxed value or null is returned, so callers must cast it.
        /// </summary>
        public object GetValue(string fieldName,bool StringValue=true)
        {
            if (fieldName == null || fieldName == "") {
                return StringValue ? "" :  null;
            }
            System.Reflection.PropertyInfo[] mpi = this.GetType().GetProperties();
            foreach (var e in mpi)
            {
                if (e.Name.ToLower() == fieldName.ToLower())
                {
                    object o = e.GetValue(this, null);
                    if (StringValue) {
                       if(o==null) { return ""; }
                        return o.ToString();
                    }
                    return o;
                }
            }
            return StringValue ? "" : null;

        }



        public void SetValue(string fieldName,object value)
        {
            if (fieldName == null || fieldName == "")
            {
                return;
            }
            System.Reflection.PropertyInfo[] mpi = this.GetType().GetProperties();
            foreach (var e in mpi)
            {
                if (e.Name.ToLower() == fieldName.ToLower())
                {
                    // Only Type.Name is compared, not the full type. A null value yields a null
                    // name, so null always takes the conversion path, where Convert turns it into
                    // 0 for numeric fields and an empty string for String fields.
                    if (e.PropertyType.Name != value?.GetType().Name)
                    {

                        try
                        {
                            object v = null;
                        // The switch picks a Convert method by the property's type name. For
                        // example, SetValue("lessonnumber", "12") sees String against Int32 and
                        // stores Convert.ToInt32("12") = 12. Unlisted types get the value
                        // unchanged, and if e.SetValue rejects it, the catch below reports it.
                        switch (e.PropertyType.Name)
                        {
                            case "Boolean":
                                v = Convert.ToBoolean(value);
                                    break;
                            case "Byte":
                                v = Convert.ToByte(value);
                                    break;
                            case "Char":
                                v = Convert.ToChar(value);
                                    break;
                            case "DateTime":
                                v = Convert.ToDateTime(value);
                                    break;
                            case "Decimal":
                                v = Convert.ToDecimal(value);
                                    break;
                            case "Double":
                                v = Convert.ToDouble(value);
                                    break;
                            case "Int16":
                                v = Convert.ToInt16(value);
                                    break;
                            case "Int32":
                                v = Convert.ToInt32(value);
                                    break;
                            case "Int64":
                                v = Convert.ToInt64(value);
                                    break;
                            case "SByte":
                                v = Convert.ToSByte(value);
                                    break;
                            case "Single":
                                v = Convert.ToSingle(value);
                                    break;
                            case "String":
                                v = Convert.ToString(value);
                                    break;
                            case "UInt16":
                                v = Convert.ToUInt16(value);
                                    break;
                            case "UInt32":
                                v = Convert.ToUInt32(value);
                                    break;
                            case "UInt64":
                                v = Convert.ToUInt64(value);
                                    break;
                            default:
                                v = value;
                                break;
                        }
                        e.SetValue(this, v, null); }
                        catch (Exception ex) {
                            string valueText = value == null ? null : value.ToString();
                            if (valueText == null)
                            {
                                valueText = "[NULL]";
                            }
                            else if(valueText.Length > 50) {
                                valueText = string.Format("{0}...等{1}个等字符",valueText.Substring(0,50),valueText.Length);
                            }
                            System.Windows.Forms.MessageBox.Show(ex.Message + ", 字段:" + e.Name + ", 值: "+valueText);
                        }

                }
                    else
                    {
                        e.SetValue(this, value, null);
                    }


                    // Stops after the first matching property, so later properties are never
                    // checked.
                    break;
                }
            }
        }



        /// <summary>
        /// Sets _status, which can also be read or written through GetValue and SetValue under the
        /// name "_status".
        /// </summary>
        public void changeStatus(string msg) {
            _status = msg;
        }
    }
}
