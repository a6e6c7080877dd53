namespace FamilyData
{
    /// <summary>
    /// A family the add-in's buttons and filters name; read only past a licence check.
    /// </summary>
    internal class FamilyInfo
    {
    }
}
