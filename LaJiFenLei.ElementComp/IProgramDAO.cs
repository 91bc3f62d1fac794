using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 节目访问类接口
    /// </summary>
    public interface IProgramDAO
    {
        /// <summary>
        /// 查询全部节目
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProgramModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加节目
        /// </summary>
        /// <param name="programModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(ProgramModel programModel, DbConnection conn);
        /// <summary>
        /// 修改节目的信息
        /// </summary>
        /// <param name="programModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(ProgramModel programModel, DbConnection conn);
        /// <summary>
        /// 删除节目
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(string id, DbConnection conn);
        /// <summary>
        /// 通过ID查询节目
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ProgramModel FindById(string id, DbConnection conn);
        /// <summary>
        /// 通过Name查询节目
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ProgramModel FindByName(string name, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询节目(创建时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProgramModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询节目(修改时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProgramModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 获得日节目表中的播出实例
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProgramModel> GetProgramListByDayPlayListId(string id, DbConnection conn);
        /// <summary>
        /// 根据出实例ID获得节目实例
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ProgramModel GetProgramByInstancyId(string id, DbConnection conn);
        /// <summary>
        /// 给关键帧模块使用；
        /// 根据节目编号ID查询节目——在节目表中查找
        /// </summary>
        /// <param name="listPid">节目编号ID集合</param>
        /// <param name="conn">数据库连接</param>
        /// <returns></returns>
        List<ProgramModel> GetProgramList(List<string> listPid, DbConnection conn);
        /// <summary>
        /// 找到所有的节目，并且根据节目的用户与当用用户比较，小于等于当前用户
        /// 这里，用户ID相等是为了查询自己创建的节目
        /// </summary>
        /// <returns></returns>
        List<ProgramModel> FindAllLikeName(String programName, List<SysUserModel> userList,DbConnection conn);

        /// <summary>
        /// 根据指定时间段查询节目(修改时间),修改用户列表里的指向
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="userList">用户列表</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProgramModel> FindByModifyTime(DateTime start, DateTime end,List<SysUserModel> userList, DbConnection conn);

        /// <summary>
        /// 根据文件路径名称(不是节目名称)查询节目
        /// </summary>
        /// <param name="SelfProgramID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ProgramModel FindBySelfProgramID(string SelfProgramID, DbConnection conn);
    }
}
