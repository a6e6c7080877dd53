/*
 * Keeps one static XCombobox list, which each PropertySelect window replaces with its input
 * deduplicated by name.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quavevia.Proc;
using Newtonsoft.Json;
namespace Daltatia.Sp.Forms
{
	public class Utils
	{
		public static List<XCombobox> _lst_XComboBox;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Utils()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Utils()
		{
            // The list starts empty rather than null, before any window assigns it.
            _lst_XComboBox = new List<XCombobox>();
        }
	}
}
