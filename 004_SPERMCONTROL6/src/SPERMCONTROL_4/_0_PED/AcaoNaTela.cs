namespace SPERMCONTROL_4._0_PED
{
    /// <summary>
    /// Ação com que uma tela de cadastro é aberta.
    /// </summary>
    public enum AcaoNaTela
    {
        Inserir,
        Alterar,
        Consultar
    }
}
