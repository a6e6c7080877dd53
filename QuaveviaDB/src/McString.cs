using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static class McString
    {
        /// <summary>
        /// The pieces of the text between the separators, empty ones kept: "{3}:x" split on ":" gives "{3}", "x".
        /// </summary>
        public static List<string> Split(this string str, params string[] separators)
        {
            return str.Split(separators, StringSplitOptions.None).ToList();
        }

        /// <summary>
        /// A number text with the Windows decimal separator in place of the host's.
        /// </summary>
        public static string ToWin(string val)
        {
            return val.Replace(McConstant.Rvt_Separator, McConstant.Win_Separator);
        }

        /// <summary>
        /// A number text with the host's decimal separator in place of the Windows one.
        /// </summary>
        public static string ToRvt(this string val)
        {
            return val.Replace(McConstant.Win_Separator, McConstant.Rvt_Separator);
        }

        /// <summary>
        /// The same text always gives the same GUID (the MD5 hash of the text).
        /// </summary>
        public static Guid GetGuid(string text)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        public static Guid GetGuid(string name, ForgeTypeId type)
        {
            return GetGuid(name + ":" + type.TypeId);
        }
    }
}
