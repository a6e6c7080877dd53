/*
 * A serializable list of strings that adds no members of its own.
 */
using System;
using System.Collections.Generic;

namespace Quavevia.Proc.McParser
{
    [Serializable]
    public class McArgLst : List<string>
    {

    }
}
