// Stand-in for the Unity engine's web request, textures, sprites, sound, animation, UI components and
// scenes, with only the members that the game's scripts call. WWW does its GET for real; nothing is
// drawn or heard: AudioSource.Play and Animator.Play write one line each.
using System;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        readonly byte[] bytes = new byte[0];

        public string text { get; }

        // Null on success, the failure otherwise.
        public string error { get; }

        // The GET finishes here.
        public WWW(string url)
        {
            try
            {
                HttpResponseMessage response = client.GetAsync(url).Result;
                bytes = response.Content.ReadAsByteArrayAsync().Result;
                if (!response.IsSuccessStatusCode)
                {
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception failure)
            {
                error = (failure.InnerException ?? failure).Message;
            }
            text = Encoding.UTF8.GetString(bytes);
        }

        // Sizes the texture from the PNG header of the body.
        public void LoadImageIntoTexture(Texture2D texture)
        {
            if (bytes.Length >= 24 && Encoding.ASCII.GetString(bytes, 1, 3) == "PNG")
            {
                texture.width = BigEndian(16);
                texture.height = BigEndian(20);
            }
        }

        int BigEndian(int at) => bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];

        public void Dispose()
        {
        }
    }

    public enum TextureFormat { RGBA32, DXT1 }

    public class Texture2D : Object
    {
        public int width { get; internal set; }

        public int height { get; internal set; }

        public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGBA32, bool mipChain = true)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class AudioSource : Component
    {
        public float volume = 1f;

        public void Play() => Console.WriteLine("[sound] " + name + " at volume " + volume);
    }

    public class Animator : Component
    {
        public void Play(string stateName) => Console.WriteLine("[animation] " + name + " plays " + stateName);
    }

    public class CanvasGroup : Component
    {
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class Collider : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Sprite overrideSprite;
    }

    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    // The host calls these handlers itself, as the event system would.
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Drops every object with its pending invokes and coroutines, so the host can lay a fresh scene.
        public static void LoadScene(int sceneBuildIndex) => Engine.Clear();
    }
}
