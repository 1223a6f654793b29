/*
 * Holds public static, non-readonly strings naming a table and its columns, so all code shares one
 * set of names that any caller can reassign at runtime.
 */
namespace lorranix
{
	public class Config
	{
		public static string Name = "IxneRenGaozhiResCatcher";
		public static string NameCn = "高职资源";
		public static string RecordIdField = "id";
		public static string PrimaryField = "gui";
		public static string TableName = "resource";
		public static string ValidDuplicateField = "sourcemd5";
		public static string ParentIdField = "rno";
		public static string RefPageField = "refpage";
		public static string SourceField = "source";
		public static string TitleField = "title";
		public static string StatusField = "_status";
		/// <summary>
		/// One comma-separated string, not an array, so readers must split it on commas to get each
		/// field name.
		/// </summary>
		public static string NoEditFields = "cb_time,cb_user,edit_user,edit_time";
	}
}
