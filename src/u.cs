namespace Chicken_Origami_Invaders
{
    /// <summary>
    /// Carries the rack and slot into the thread that Disfraces.CambiaDisfraz starts; ey is the
    /// thread's entry point.
    /// </summary>
    class u
    {
        public int perchero;
        public int y;

        public void ey()
        {
            Disfraces.CambiaDisfrazHilo(perchero, y);
        }
    }
}
