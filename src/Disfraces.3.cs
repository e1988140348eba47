/*
 * Swaps the cookie, chick and grandmother images by writing shared static fields of Galleta and
 * GameplayScreen from a newly started thread, so the caller returns before the new images are in
 * place. Any selector other than 0 or 1 changes nothing.
 */
namespace Chicken_Origami_Invaders
{
    public static partial class Disfraces
    {
        public static void CambiaDisfraz(int numProvisiona)
        {
            System.Threading.Thread p;

            // The delegate captures numProvisiona, and the thread is never joined, so these
            // assignments may land after the caller has moved on.
            p = new System.Threading.Thread(
                delegate()
                {
                    switch (numProvisiona)
                    {
                        // Case 1 differs from case 0 only by using GalletaPico for the cookie.
                        case 0:
                            Galleta.galleta = GameImages.Galleta;
                            Galleta.pollito = GameImages.Pollito;
                            Galleta.acative = true;
                            // The chapter is read when the thread runs, not when CambiaDisfraz was
                            // called; chapter 11 gets the static grandmother image.
                            if (GameplayScreen.numCapitulo == 11)
                            {
                                GameplayScreen.grandMa = GameImages.GrandMaStatic;
                            }
                            else
                            {
                                GameplayScreen.grandMa = GameImages.GrandMa;
                            }
                            break;
                        case 1:
                            Galleta.galleta = GameImages.GalletaPico;
                            Galleta.pollito = GameImages.Pollito;
                            Galleta.acative = true;
                            if (GameplayScreen.numCapitulo == 11)
                            {
                                GameplayScreen.grandMa = GameImages.GrandMaStatic;
                            }
                            else
                            {
                                GameplayScreen.grandMa = GameImages.GrandMa;
                            }
                            break;
                    }

                }
            );
            p.Start();
        }
    }
}
