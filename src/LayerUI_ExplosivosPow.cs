namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Only declared as a field in EscenaJugando; nothing creates or uses it.
    /// </summary>
    public class LayerUI_ExplosivosPow
    {
    }
}
