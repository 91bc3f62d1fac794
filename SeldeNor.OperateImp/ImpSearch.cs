/*
 * Runs a query through a private ImpDataBase instance and returns the resulting DataTable; any
 * exception is rethrown as a new Exception that carries only the original message.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace SeldeNor.OperateImp
{
    public class ImpSearch
    {

        ImpDataBase impDataBase = new ImpDataBase();


        //执行查询SQL
        public DataTable Search(string sql)
        {
            try
            {
                return impDataBase.RunSelectDataTable(sql);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
