namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Carries the rack and slot into the thread that Disfraces.CambiaDisfraz starts; Carga is the
    /// thread's entry point.
    /// </summary>
    class CargaDisfrazAsincrona
    {
        public int perchero;
        public int y;

        public void Carga()
        {
            Disfraces.CambiaDisfrazHilo(perchero, y);
        }
    }
}
