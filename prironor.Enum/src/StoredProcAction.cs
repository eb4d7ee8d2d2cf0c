/*
 * Numeric action codes for stored procedures: insert 1, update 2, delete 3.
 */
namespace prironor.Enum
{
    public class StoredProcAction
    {
        public const int Insert = 1;

        public const int Update = 2;

        public const int Delete = 3;
    }
}
