// Stand-in for the Unity engine: saved preferences, the log, quitting, and the components that
// the scripts call (animation, colliders, particles, UI and post-processing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Integer preferences kept in a key=value file in the working folder.</summary>
    public static class PlayerPrefs
    {
        const string Path = "PlayerPrefs.txt";
        static Dictionary<string, int> values;
        static bool changed;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(Path)
                        ? File.ReadAllLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            changed |= GetInt(key) != value || !HasKey(key);
            Values[key] = value;
        }

        public static void DeleteKey(string key)
        {
            changed |= Values.Remove(key);
        }

        /// <summary>
        /// Preferences reach the file only through Save here; Unity also writes them when the
        /// application quits.
        /// </summary>
        public static void Save()
        {
            if (changed)
            {
                File.WriteAllLines(Path, Values.Select(p => p.Key + "=" + p.Value));
                changed = false;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clips played, in order.</summary>
        public List<string> played = new List<string>();

        /// <summary>
        /// Records any name and returns true, while Unity returns false for a clip it cannot play.
        /// </summary>
        public bool Play(string animation)
        {
            played.Add(animation);
            return true;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public struct ParticleCollisionEvent
    {
        public Component colliderComponent;
    }

    public class ParticleSystem : Component
    {
        readonly List<ParticleCollisionEvent> collisions = new List<ParticleCollisionEvent>();

        /// <summary>
        /// Records a particle hitting collider and tells the system's behaviours through
        /// OnParticleCollision, as the engine's physics does.
        /// </summary>
        public void Collide(Component collider)
        {
            collisions.Add(new ParticleCollisionEvent { colliderComponent = collider });
            gameObject.SendMessage("OnParticleCollision", collider.gameObject);
            collisions.Clear();
        }

        public int GetCollisionEvents(GameObject go, List<ParticleCollisionEvent> collisionEvents)
        {
            collisionEvents.Clear();
            collisionEvents.AddRange(collisions.Where(e => e.colliderComponent.gameObject == go));
            return collisionEvents.Count;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessEffectSettings
    {
        public bool active = true;
    }

    public class Bloom : PostProcessEffectSettings
    {
    }

    public class ColorGrading : PostProcessEffectSettings
    {
    }

    public class AmbientOcclusion : PostProcessEffectSettings
    {
    }

    public class Vignette : PostProcessEffectSettings
    {
    }

    public class PostProcessProfile
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings
        {
            outSetting = settings.OfType<T>().FirstOrDefault();
            return outSetting != null;
        }
    }

    public class PostProcessVolume : Behaviour
    {
        public PostProcessProfile profile;
    }
}
