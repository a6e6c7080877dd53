/*
 * Supplies help content for formula methods. Each static class pairs Summary(), which returns
 * lines of description text, with Get(), which returns sample calls wrapped in MsdnExample: the
 * call text, an explanation and an expected result, left empty where none is shown. Every call
 * builds a new list, so a caller can change what it gets without affecting later calls. Some call
 * texts come from SubAtom or SubAtomE member names through ToString, and others are literals.
 * Where also describes its argument signature as Utils.MsdnSignItem values, with the operator slot
 * carrying a nested list of operators. Utils.sep is the bullet used between items inside sample
 * list texts.
 */
using static Quavevia.Proc.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Proc.Examples
{
    #region Атомарные проекции
    public static class Count
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Определение количества элементов в списке" };
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            // The third argument is empty, so this example shows no result value.
            lst.Add(new MsdnExample("Count", "Определяем количество элементов(объектов) в списке", ""));
            return lst;
        }
    }

    public static class First
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Извлечение первого элемента в списке" };
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            // The sample list is written as text with a bullet between items, and the result is
            // the first item of that text.
            lst.Add(new MsdnExample("First", "Из списка Дверь•Окно•Стена извлекаем первый элемент 'Дверь'", "Дверь"));
            return lst;
        }
    }

    public static class Last
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Извлечение последнего элемента в списке" };
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            // The call text comes from the enum member name instead of a literal, so it follows
            // that member's spelling.
            lst.Add(new MsdnExample(SubAtom.Last.ToString(), "Из списка Дверь•Окно•Стена извлекаем первый элемент 'Стена'", "Стена"));
            return lst;
        }
    }

    public static class DependentElements
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Определение списка элементов,объектов, которые связаны с текущим элементом модели",
                                        "При удалении пользователем текущего элемента, те элементы, которые также будут удалены системой, попадут в список"};
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            // DependentElements and NestedElements take their call text from SubAtomE, while Last
            // and Where use SubAtom.
            lst.Add(new MsdnExample(SubAtomE.DependentElements.ToString(), "Если текущий элемент - уровень, то в список попадут все элементы, которые расположены на данном уровне", ""));
            return lst;
        }
    }

    public static class NestedElements
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Определение списка элементов,которые вложены в текущий элемент." ,
                "Для стены - все окна,двери и проемы. Для плиты перекрытия - вся арматура. Для вида - все элемент расположеые на виде.",
                "Для таблицы или фильтра - все элементы, отсортированные. Для двери - все вложенные экзмепляры.",
                "Для лестницы - марши,площадки,перилла. и др."};
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            // All three samples share one call text; in the later two, an Id(...) prefix applies
            // the call to one specific element.
            lst.Add(new MsdnExample(SubAtomE.NestedElements.ToString(), "Все окна,двери,проемы - если текущий элемент стена", ""));
            lst.Add(new MsdnExample(SubAtomE.NestedElements.ToString(), "Все строки ключевой спецификации, если текущий элемент спецификация. Id(69426):NestedElements", ""));
            lst.Add(new MsdnExample(SubAtomE.NestedElements.ToString(), "Все элементы фильтра Id(14564):NestedElements", ""));
            return lst;
        }
    }
    
    #endregion
    #region ListT

    public static class Add
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Добавляет к списку элементов указанный элемент" };
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            // The result shows the added item appended after the last one.
            lst.Add(new MsdnExample("Add(Лестница)","В список Дверь•Окно•Стена добавляем 'Лестница'.","Дверь•Окно•Стена•Лестница"));
            return lst;
        }
    }

    public static class Id
    {
        public static List<string> Summary()
        {
            return new List<string>() { "Определяет элемент по его уникальному номеру" };
        }

        public static List<MsdnExample> Get()
        {
            List<MsdnExample> lst = new List<MsdnExample>();
            lst.Add(new MsdnExample("Id(12345)", "Получаем элемент 12345", ""));
            // Several numbers in one Id call give a list, written with the bullet separator.
            lst.Add(new MsdnExample("Id(12345,23456)", "Получаем элементы в виде списка 12345•23456", ""));
            return lst;
        }
    }

    #endregion

    /// <summary>
    /// Holds the shared separator and the signature item type that Where uses.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// The bullet placed between items in sample list texts; for example, Where.Get joins
        /// 'Дверь', 'Стена' and 'Перекрытие' with it.
        /// </summary>
        internal const string sep = "•";
        /// <summary>
        /// One part of a call signature: its display text, a description and, optionally, child
        /// items such as the operator choices.
        /// </summary>
        public class MsdnSignItem
        {
            public string Value { get; }
            public string Summary { get; }
            public List<MsdnSignItem> Nested { get; }
            /// <summary>
            /// With exactly two string arguments, the compiler prefers the other constructor
            /// because it needs no default filled in. Nested is therefore set only when a list is
            /// passed here and stays null everywhere else.
            /// </summary>
            public MsdnSignItem(string value, string summary,List<MsdnSignItem> oper = null)
            {
                Value = value;
                Summary = summary;
                Nested = oper;
            }
            /// <summary>
            /// Leaves Nested null; Sign1, Sign3 and every operator entry are built through this
            /// constructor.
            /// </summary>
            public MsdnSignItem(string value, string summary = "")
            {
                Value = value;
                Summary = summary;
            }
        }
    }

    public static class Where
    {
        /// <summary>
        /// The first argument slot, a value source; it may be left empty when filtering plain list
        /// values.
        /// </summary>
        public static Utils.MsdnSignItem Sign1()
        {
            return new Utils.MsdnSignItem("val1", "<Свойство>, [параметр], {<var переменную>}, или ничего, если фильтруем значения списка");
        }
        public static Utils.MsdnSignItem Sign2()
        {
            // The operator slot, with its ten choices attached as nested items.
            return new Utils.MsdnSignItem("operator", "Оператор сравнения",GetOperator());
        }
        public static Utils.MsdnSignItem Sign3()
        {
            return new Utils.MsdnSignItem("val2", "<Свойство>, [параметр] текущего элемента, {<var переменную>} или просто текст");
        }

        /// <summary>
        /// Each entry pairs the operator text as typed in a formula with its description; the
        /// dotted entries are method-style tests written after the value.
        /// </summary>
        public static List<Utils.MsdnSignItem> GetOperator()
        {
            return new List<Utils.MsdnSignItem>() { new Utils.MsdnSignItem("==", "Равно"),
                                                     new Utils.MsdnSignItem("!=", "не равно"),
                                                     new Utils.MsdnSignItem(">", "больше"),
                                                     new Utils.MsdnSignItem("<", "меньше"),
                                                     new Utils.MsdnSignItem(">=", "больше или равно"),
                                                     new Utils.MsdnSignItem("<=", "меньше или равно"),
                                                     new Utils.MsdnSignItem(".Contains(...)", "содержит"),
                                                     new Utils.MsdnSignItem(".StartsWith(...)", "начинается с"),
                                                     new Utils.MsdnSignItem(".EndsWith(...)", "заканчивается на"),
                                                     new Utils.MsdnSignItem(".Equals(...)", "эквивалентно значению"),
                                                     };
        }

        public static List<string> Summary()
        {
            // The third line keeps a literal '{0}' composite-format placeholder.
            return new List<string>() { "Фильтрация элементов по заданным критериям.",
                                        "Первым указываем <свойство> или [параметр], по которому производим фильтрацию.",
                                        "Далее указываем оператор сравнения: '{0}' и затем значение, с которым сравниваем"
            };
        }

        public static List<MsdnExample> Get()
        {
            // A local copy of the separator, used only to write the text-list sample.
            var sep = Utils.sep;
            // The prefix for every sample call, taken from the SubAtom member name.
            string sw = SubAtom.Where.ToString();
            List<MsdnExample> lst = new List<MsdnExample>();
            lst.Add(new MsdnExample(sw + "([Марка].Contains(Стена))", "Из списка элементов выбираем те, у которых параметр 'Марка' содержит текст 'Стена'", ""));
            lst.Add(new MsdnExample(sw + "(<Area>>=5.ft)", "Из списка элементов выбираем те, у которых значение свойства <Area> больше либо равно 5 м2", ""));
            lst.Add(new MsdnExample(sw + "([BuiltInParameter.ALL_MODEL_MARK].StartsWith(Сте))", "Из списка элементов выбираем те, у которых параметр 'Марка' начинается с текста 'Сте'", ""));
            // With no leading property or parameter, the test applies to the list values
            // themselves: of the three texts, only 'Стена' ends with 'ена', so it is the result.
            lst.Add(new MsdnExample(sw + "(EndsWith(ена))", "Из текстового списка 'Дверь" + sep + "Стена" + sep + "Перекрытие' выбираем значения, у которых текст заканчивается на 'ена'", "Стена"));
            return lst;
        }
    }
}
