namespace Quavevia.Revit.UI {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResLSelection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResLSelection() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quavevia.Revit.UI.ResLSelection", typeof(ResLSelection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Текущая.
        /// </summary>
        internal static string Current_Model {
            get {
                return ResourceManager.GetString("Current_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Фильтры….
        /// </summary>
        internal static string Filters_Dialog {
            get {
                return ResourceManager.GetString("Filters_Dialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Уровни.
        /// </summary>
        internal static string Levels {
            get {
                return ResourceManager.GetString("Levels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связи.
        /// </summary>
        internal static string Linked_Models {
            get {
                return ResourceManager.GetString("Linked_Models", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор модели.
        /// </summary>
        internal static string Model_Selection {
            get {
                return ResourceManager.GetString("Model_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбрать.
        /// </summary>
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на По модели.
        /// </summary>
        internal static string Select_all_elements {
            get {
                return ResourceManager.GetString("Select_all_elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор элемента.
        /// </summary>
        internal static string Select_Elements {
            get {
                return ResourceManager.GetString("Select_Elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на По уровню.
        /// </summary>
        internal static string Select_elements_by_level {
            get {
                return ResourceManager.GetString("Select_elements_by_level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на По виду.
        /// </summary>
        internal static string Select_elements_in_view {
            get {
                return ResourceManager.GetString("Select_elements_in_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на В семейство.
        /// </summary>
        internal static string Select_elements_to_selection {
            get {
                return ResourceManager.GetString("Select_elements_to_selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на По фильтру.
        /// </summary>
        internal static string Select_Elements_Using_a_Filter {
            get {
                return ResourceManager.GetString("Select_Elements_Using_a_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на По категории.
        /// </summary>
        internal static string Select_Model_Elements_of_Category {
            get {
                return ResourceManager.GetString("Select_Model_Elements_of_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Множественный выбор.
        /// </summary>
        internal static string Select_Multiple_Elements {
            get {
                return ResourceManager.GetString("Select_Multiple_Elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор.
        /// </summary>
        internal static string Selection {
            get {
                return ResourceManager.GetString("Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вид.
        /// </summary>
        internal static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ошибка! Переведите курсор в активный вид и повторите.
        /// </summary>
        internal static string Ошибка_Переведите_курсор_в_активный_вид_и_повторите2 {
            get {
                return ResourceManager.GetString("Ошибка_Переведите_курсор_в_активный_вид_и_повторите2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Укажите тип выбора.
        /// </summary>
        internal static string Укажите_тип_выбора {
            get {
                return ResourceManager.GetString("Укажите_тип_выбора", resourceCulture);
            }
        }
    }
}
