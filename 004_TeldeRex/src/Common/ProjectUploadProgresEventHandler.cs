namespace TeldeRex.Common
{
    /// <summary>
    /// handler sobytiia izmineniia progresa zagruzki proekta
    /// </summary>
    /// <param name="sender">Отправитель</param>
    /// <param name="progress">текущее значение</param>
    /// <param name="total">максимальное значение</param>
    public delegate void ProjectUploadProgresEventHandler(object sender, int progress, int total);
}
