namespace Beldevan.Utili
{
    public enum MeasureUnit { Millimetri, PolliciDecimali, PolliciFrazionali, PolliciTaiwanesi }
}
