// Small working replacement for XNA's Microsoft.Xna.Framework.Storage, which MonoGame does not
// have. The storage device is a folder under the user's local application data (XDG_DATA_HOME moves
// it); a container is a subfolder of it named as the game names it. Every call completes at once.
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        readonly string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SavedGames");

        public bool IsConnected { get { return true; } }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Completado(new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((Resultado)result).Valor;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return Completado(new StorageContainer(Path.Combine(carpeta, displayName)), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((Resultado)result).Valor;
        }

        static IAsyncResult Completado(object valor, AsyncCallback callback, object state)
        {
            Resultado r = new Resultado(state);
            r.Completa(valor);
            if (callback != null) callback(r);
            return r;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        readonly string carpeta;

        internal StorageContainer(string carpeta)
        {
            this.carpeta = carpeta;
            Directory.CreateDirectory(carpeta);
        }

        public bool FileExists(string file) { return File.Exists(Path.Combine(carpeta, file)); }
        public Stream OpenFile(string file, FileMode fileMode) { return File.Open(Path.Combine(carpeta, file), fileMode); }
        public Stream CreateFile(string file) { return File.Create(Path.Combine(carpeta, file)); }
        public void DeleteFile(string file) { File.Delete(Path.Combine(carpeta, file)); }
        public void Dispose() { }
    }
}
