namespace EVRIRIX.Model
{
    /// <summary>
    /// One row of a device's daily availability, keyed by Phone and DateAdd, with one field per
    /// hour from OnLine00 to OnLine23 and a day total. The class is a plain property bag with no
    /// checks. DateAdd is a string, so its format is whatever the writer stored, and comparing or
    /// sorting it as a date relies on that format. The hour fields are ints, and nothing here
    /// limits them to an online/offline value. OnLineToTal is stored rather than computed, so it
    /// only matches the hour fields if the code that fills them sets it too. For example, a device
    /// online in hours 8, 9 and 10 would need OnLineToTal set to 3.
    /// </summary>
    public class EquipOnline
    {
        #region Model
        /// <summary>
        /// 编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string DateAdd { get; set; }
        /// <summary>
        /// 0点
        /// </summary>
        public int OnLine00 { get; set; }
        /// <summary>
        /// 1点
        /// </summary>
        public int OnLine01 { get; set; }
        /// <summary>
        /// 2点
        /// </summary>
        public int OnLine02 { get; set; }
        /// <summary>
        /// 3点
        /// </summary>
        public int OnLine03 { get; set; }
        /// <summary>
        /// 4点
        /// </summary>
        public int OnLine04 { get; set; }
        /// <summary>
        /// 5点
        /// </summary>
        public int OnLine05 { get; set; }
        /// <summary>
        /// 6点
        /// </summary>
        public int OnLine06 { get; set; }
        /// <summary>
        /// 7点
        /// </summary>
        public int OnLine07 { get; set; }
        /// <summary>
        /// 8点
        /// </summary>
        public int OnLine08 { get; set; }
        /// <summary>
        /// 9点
        /// </summary>
        public int OnLine09 { get; set; }
        /// <summary>
        /// 10点
        /// </summary>
        public int OnLine10 { get; set; }
        /// <summary>
        /// 11点
        /// </summary>
        public int OnLine11 { get; set; }
        /// <summary>
        /// 12点
        /// </summary>
        public int OnLine12 { get; set; }
        /// <summary>
        /// 13点
        /// </summary>
        public int OnLine13 { get; set; }
        /// <summary>
        /// 14点
        /// </summary>
        public int OnLine14 { get; set; }
        /// <summary>
        /// 15点
        /// </summary>
        public int OnLine15 { get; set; }
        /// <summary>
        /// 16点
        /// </summary>
        public int OnLine16 { get; set; }
        /// <summary>
        /// 17点
        /// </summary>
        public int OnLine17 { get; set; }
        /// <summary>
        /// 18点
        /// </summary>
        public int OnLine18 { get; set; }
        /// <summary>
        /// 19点
        /// </summary>
        public int OnLine19 { get; set; }
        /// <summary>
        /// 20点
        /// </summary>
        public int OnLine20 { get; set; }
        /// <summary>
        /// 21点
        /// </summary>
        public int OnLine21 { get; set; }
        /// <summary>
        /// 22点
        /// </summary>
        public int OnLine22 { get; set; }
        /// <summary>
        /// 23点
        /// </summary>
        public int OnLine23 { get; set; }
        /// <summary>
        /// 在线合计
        /// </summary>
        public int OnLineToTal { get; set; }
        #endregion Model
    }
}
