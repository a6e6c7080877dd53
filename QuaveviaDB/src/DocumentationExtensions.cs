using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// The summary of a member from the XML documentation file beside its assembly.
    /// </summary>
    public static class DocumentationExtensions
    {
        public static string GetSummary(MemberInfo member)
        {
            var type = member as System.Type ?? member.DeclaringType;
            // CodeBase is where the assembly was loaded from, beside its documentation, also when the runtime runs a shadow copy.
            var file = Path.ChangeExtension(new System.Uri(type.Assembly.CodeBase).LocalPath, ".xml");
            var prefix = member is System.Type ? "T:" : member is MethodBase ? "M:" : member is PropertyInfo ? "P:" : member is FieldInfo ? "F:" : "E:";
            var name = prefix + type.FullName + (member is System.Type ? "" : "." + member.Name);
            var node = XDocument.Load(file).Descendants("member")
                .FirstOrDefault(x => ((string)x.Attribute("name")) == name || ((string)x.Attribute("name")).StartsWith(name + "("));
            return node?.Element("summary")?.Value.Trim() ?? "";
        }
    }
}
