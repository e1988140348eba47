/*
 * Declares the internal class Encriptacion, which has no members.
 */
using System.Security.Cryptography;

namespace Chicken_Origami_Invaders
{
    class Encriptacion
    {
    }
}
