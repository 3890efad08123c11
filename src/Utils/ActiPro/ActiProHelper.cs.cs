/*
 * Loads the SQL syntax-highlighting language from an XML resource embedded in the running
 * assembly, on the first read of SQLLanguage. The result is kept in a static field and returned on
 * every later read.
 */
using System.Reflection;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using ActiproSoftware.SyntaxEditor;
namespace Quest.MaintenancePlan.Utils.ActiPro
{
    class ActiProHelper
    {
        private static SyntaxLanguage sql;
        public static SyntaxLanguage SQLLanguage
        {
            get
            {
                if (sql == null)
                {
                    sql = GetLanguage("Quest.MaintenancePlan.Utils.ActiPro.ActiproSoftware.SQL.xml");
                }
                return sql;
            }
        }

        /// <summary>
        /// Opens the named manifest resource stream and passes it to
        /// DynamicSyntaxLanguage.LoadFromXml.
        /// </summary>
        private static SyntaxLanguage GetLanguage(string path)
        {
            System.IO.Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(path);
            return DynamicSyntaxLanguage.LoadFromXml(s, 0);
        }
    }
}
