/*
 * Drives the registered scenes from text commands, one per line. The constructor resets the engine
 * and registers the scene builders, Start loads the first scene, and Run reads commands until
 * "quit", the end of input or Application.Quit. A command either advances time in 1/60 s frames,
 * injects input into Input or into an object's pointer handlers, calls a public method as a button
 * click would, or prints what is shown. Commands that act on the game run one Step afterwards, so
 * their effect has happened before the next command.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    // The host's part: builds the scenes, runs the frame loop and passes the player's commands on.
    public class Host
    {
        /// <summary>
        /// At this frame length and a 0.02 s fixed step, about five FixedUpdates run in every six
        /// frames at time scale 1.
        /// </summary>
        const float FrameTime = 1 / 60f;

        public Host(Action<string> output)
        {
            Engine.Output = output;
            // Reset clears objects, invokes, prefs and time, so each Host begins a fresh run; the
            // music flag is set only after it.
            Engine.Reset();
            MusicManager.musicEnabled = true;
            Scenes.Register();
        }

        public void Start(string scene)
        {
            Engine.LoadScene(scene);
            // One Step runs the new scene's Start methods, plus a second frame if one of them
            // already loads another scene.
            Step();
        }

        public void Run(TextReader input)
        {
            string line;
            // Trim means a line of spaces around "quit" also ends the run; a blank line reaches
            // Execute and is ignored there.
            while (!Engine.quit && (line = input.ReadLine()) != null && line.Trim() != "quit")
                Execute(line);
        }

        // One frame; when it loads a scene, one more, so that the new scene has started.
        void Step()
        {
            string scene = Application.loadedLevelName;
            Engine.Frame(FrameTime);
            // A load is detected only by a changed name, so reloading the same scene gets no extra
            // frame.
            if (Application.loadedLevelName != scene) Engine.Frame(FrameTime);
        }

        public void Execute(string line)
        {
            string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            // Every word after the command is parsed with the invariant culture, and a non-number
            // becomes NaN; "press Joystick 100 200" gives n = [NaN, 100, 200].
            float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
            bool numbers = n.All(f => !float.IsNaN(f));
            // True only for a command, an object name and two numbers; the name's own NaN in n[0]
            // is ignored.
            bool pointer = w.Length == 4 && !float.IsNaN(n[1]) && !float.IsNaN(n[2]);
            switch (w[0])
            {
                case "wait" when w.Length == 2 && numbers:
                    // Seconds are rounded to whole frames, so "wait 0.5" gives 0.5 / (1/60) = 30
                    // steps; a zero or negative time runs none, and a quit stops the loop early.
                    for (int i = 0; i < Math.Round(n[0] / FrameTime) && !Engine.quit; i++) Step();
                    return;
                case "click" when w.Length == 3:
                    Click(w[1], w[2]);
                    return;
                case "press" when pointer:
                case "drag" when pointer:
                case "release" when pointer:
                    Pointer(w[0], w[1], new PointerEventData { position = new Vector2(n[1], n[2]) });
                    return;
                case "tilt" when w.Length == 2 && numbers:
                    // Only x is set, and the value stays for later frames because Input.EndFrame
                    // does not clear acceleration; no frame is run here.
                    Input.acceleration = new Vector3(n[0], 0, 0);
                    return;
                case "swipe" when w.Length == 3 && numbers:
                    // A swipe or tap lasts one frame, since Input.EndFrame clears touches and the
                    // mouse-up flag at the end of Frame; the Step right after delivers it.
                    Input.Swipe(new Vector2(n[0], n[1]));
                    Step();
                    return;
                case "tap" when w.Length == 1:
                    Input.Tap();
                    Step();
                    return;
                case "show" when w.Length == 1:
                    Show();
                    return;
            }
            // Reached by an unknown command or a known one with the wrong word count or
            // non-numeric arguments.
            Engine.Print("cannot read: " + line);
        }

        static GameObject Find(string name)
        {
            GameObject go = GameObject.Find(name);
            if (go == null) Engine.Print("no object named " + name + " is shown");
            return go;
        }

        // What a button's On Click does: calls the public method on the object.
        void Click(string name, string method)
        {
            GameObject go = Find(name);
            if (go == null) return;
            foreach (Component c in go.GetComponents<Component>())
            {
                // Only a public instance method with no parameters matches, and the first
                // component in GetComponents order that has one is the only one called.
                MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
                if (m == null) continue;
                object result = null;
                try { result = m.Invoke(c, null); }
                catch (TargetInvocationException e) { Engine.Print("error in " + c.GetType().Name + "." + method + ": " + e.InnerException.Message); }
                if (m.ReturnType != typeof(void)) Engine.Print(name + "." + method + " gives " + result);
                Step();
                return;
            }
            Engine.Print(name + " has no method " + method);
        }

        void Pointer(string action, string name, PointerEventData data)
        {
            GameObject go = Find(name);
            if (go == null) return;
            // Every component that implements the handler for the action receives the event, and
            // one Step runs even when none does.
            foreach (Component c in go.GetComponents<Component>())
            {
                if (action == "press" && c is IPointerDownHandler down) down.OnPointerDown(data);
                if (action == "drag" && c is IDragHandler drag) drag.OnDrag(data);
                if (action == "release" && c is IPointerUpHandler up) up.OnPointerUp(data);
            }
            Step();
        }

        static void Show()
        {
            Engine.Print("scene " + Application.loadedLevelName);
            // Only active objects are listed; sliders print with two decimals, Canvas or Panel
            // suffixes mark a shown panel, and positions print only for Ball and Paddle.
            foreach (GameObject go in Engine.SceneObjects.Where(g => g.activeInHierarchy))
            {
                foreach (Text t in go.GetComponents<Text>()) Engine.Print("text " + go.name + ": " + t.text);
                foreach (Slider s in go.GetComponents<Slider>()) Engine.Print("slider " + go.name + ": " + s.value.ToString("F2", CultureInfo.InvariantCulture));
                foreach (Image i in go.GetComponents<Image>())
                    Engine.Print("image " + go.name + ": sprite " + (i.sprite == null ? "none" : i.sprite.name) + ", colour " + i.color);
                if (go.name.EndsWith("Canvas") || go.name.EndsWith("Panel")) Engine.Print("shown " + go.name);
                if (go.name == "Ball" || go.name == "Paddle") Engine.Print(go.name + " at " + go.transform.position);
                if (go.name.EndsWith("Music") && go.audio != null) Engine.Print("music " + go.name + (go.audio.isPlaying ? " plays" : " is off"));
            }
        }
    }
}
