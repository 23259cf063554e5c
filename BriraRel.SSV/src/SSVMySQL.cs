/*
 * Declares a single method that takes a table and performs no work.
 */
namespace BriraRel.SSV
{
    class SSVMySQL
    {
        public void SaveInDB(SSVTable ssvtable)
        {
        }
    }
}
