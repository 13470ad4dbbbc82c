/*
 * A contract for validating one setting's text and then applying it.
 */
namespace KeyLife.src.set
{
    public interface ISettingData
    {
        bool setdataCheck(string setDataStr);
        void setData(SettingInfo setInfo);
    }
}
