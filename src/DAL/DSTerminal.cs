/*
 * Builds a Terminal model from the individual column values and stores it through
 * TerminalDAL.InsertTerminalData, returning that call's int. Category is never assigned here, so
 * the inserted row gets whatever the model leaves in that field.
 */
using System;

namespace EVRIRIX.DAL.DSTerminalTableAdapters
{
    /// <summary>
    /// Terminal 表适配器：Insert 的参数按顺序对应 Terminal 表除 Category 外的各列，
    /// 通过 TerminalDAL 的插入存储过程写入
    /// </summary>
    public class TerminalTableAdapter
    {
        public int Insert(string Phone, string TownName, string AreaCode, string Leader, string LeaderPhone, string Statuss,
            double Lng, double Lat, string RankLevel, DateTime AddDate, string Notes)
        {
            Model.Terminal tm = new Model.Terminal();
            tm.Phone = Phone;
            tm.TownName = TownName;
            tm.AreaCode = AreaCode;
            tm.Leader = Leader;
            tm.LeaderPhone = LeaderPhone;
            tm.Statuss = Statuss;
            tm.Lng = Lng;
            tm.Lat = Lat;
            tm.RankLevel = RankLevel;
            // AddDate is turned into a string of four-digit year, month, day and 24-hour time with
            // seconds, so a quarter past nine in the evening is written as 21:15:00.
            tm.AddDate = AddDate.ToString("yyyy-MM-dd HH:mm:ss");
            tm.Notes = Notes;
            // The return value is TerminalDAL's insert result, passed back unchanged.
            return TerminalDAL.InsertTerminalData(tm);
        }
    }
}
