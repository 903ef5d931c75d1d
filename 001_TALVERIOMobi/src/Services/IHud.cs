namespace TALVERIO.Mobi.Services
{
    public interface IHud
    {
        void ShowToast(string msg, int delay = 1000);

        void Show(string msg);

        void Close();
    }
}
