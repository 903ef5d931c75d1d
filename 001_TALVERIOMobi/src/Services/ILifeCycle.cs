namespace TALVERIO.Mobi.Services
{
    public interface ILifeCycle
    {
        void Exit();
    }
}
