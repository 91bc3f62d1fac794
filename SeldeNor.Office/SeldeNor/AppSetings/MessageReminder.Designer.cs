namespace SeldeNor.AppSetings
{
    public delegate void CO_OpenFileSetting_Modified();
}
