/*
 * A contract with a single member that takes and returns nothing.
 */
namespace SeldeNor.Entity
{
    public interface InterfacLoadData
    {
        void InitUserControl();
    }
}
