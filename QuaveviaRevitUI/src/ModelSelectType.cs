namespace Quavevia.Revit.UI
{
    /// <summary>
    /// Тип модели связи для построения
    /// </summary>
    public enum ModelSelectType
    {
        /// <summary>
        /// Проекция моделей с заменой на существующии назначенные в данном документе
        /// </summary>
        Model = 0,
        /// <summary>
        /// Проекция моделей с заменой на все вновь выбранные из связанных моделей
        /// </summary>
        Link = 1,

        /// <summary>
        /// Отменить построение проекции
        /// </summary>
        None = 2
    }
}
