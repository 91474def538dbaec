/*
 * Lazily creates one shared DBFuncs on the first access to DbInstance and returns that same object
 * afterwards.
 */
namespace SelveTor.Database
{
    public class DBExecuteCommand
    {
        static DBFuncs dbInstance = null;
        public static DBFuncs DbInstance
        {
            get
            {
                if (dbInstance == null)
                    dbInstance = new DBFuncs();

                return dbInstance;
            }
        }
    }
}
