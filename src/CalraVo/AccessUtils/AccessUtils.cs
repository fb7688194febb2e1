using System.Data;

namespace AccessUtils
{
    public static class AccessUtils
    {
        /// <summary>An empty table of fingerprint templates kept as text, one row a finger.</summary>
        public static DataTable GenerateFingerStrTable()
        {
            // Callers find these columns by name. The tests check that "Template" is present.
            DataTable dt = new DataTable("Fingers");
            dt.Columns.Add("EnrollNumber", typeof(int));
            dt.Columns.Add("FingerIndex", typeof(int));
            dt.Columns.Add("Template", typeof(string));
            return dt;
        }
    }
}
