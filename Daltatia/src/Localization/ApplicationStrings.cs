using Licensing2;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Localization
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    internal class ApplicationStrings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ApplicationStrings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ApplicationStrings()
        {
            LicenseManager.Validate(typeof(ApplicationStrings));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager StringResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Daltatia.An.Dravotec(TM)_Info_Collection.Resources.Resources", typeof(ApplicationStrings).Assembly);
                }
                return resourceMan;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static CultureInfo GetCulture()
        {
            return resourceCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static void SetCulture(CultureInfo value)
        {
            resourceCulture = value;
        }

        internal static string Автонумерация_строк_спецификации
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Автонумерация_строк_спецификации", resourceCulture);
            }
        }

        internal static string Восстановить_значение_размера
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Восстановить_значение_размера", resourceCulture);
            }
        }

        internal static string Восстановление_позиции_размера
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Восстановление_позиции_размера", resourceCulture);
            }
        }

        internal static string Выбрать_параметр_для_записи_вычислений
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Выбрать_параметр_для_записи_вычислений", resourceCulture);
            }
        }

        internal static string Загрузка_приложения_завершилась_неудачей
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Загрузка_приложения_завершилась_неудачей", resourceCulture);
            }
        }

        internal static string Изменить_суффикс_префикс
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Изменить_суффикс_префикс", resourceCulture);
            }
        }

        internal static string Приложение
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Приложение", resourceCulture);
            }
        }

        internal static string Удалить_маркировку
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringResourceManager.GetString("Удалить_маркировку", resourceCulture);
            }
        }
    }
}
