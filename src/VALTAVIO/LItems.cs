/*
 * A plain holder for a name and an age, with no behaviour.
 */
namespace EVRIRIX.VALTAVIO
{
    /// <summary>
    /// 列表项
    /// </summary>
    public class LItems
    {
        public string Name { get; set; }

        public int Age { get; set; }
    }
}
