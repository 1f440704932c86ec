// 替身：本地业务：本地库（替身库）里是否有这张表。
using System;
using StandIn;

namespace Dorvitec.LocalBusiness
{
    public partial class GenericBusiness
    {
        public bool ExistsTable(string tableName)
        {
            return Tables.Exists(tableName);
        }
    }
}
