// The player's hands in the host: taps the buttons on screen as the EventSystem delivers a tap
// (pointer down, up, click) and types as the device keyboard or the game's on-screen keyboard does.
using System.Collections.Generic;
using System.Linq;
using Jalnodor.Squash.Services.CustomKeyboard;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Jalnodor.Host
{
    public static class Player
    {
        /// <summary>The buttons on screen: active and interactable, under a Canvas, by their paths and labels.</summary>
        public static List<string> Buttons()
        {
            return OnScreen().Select(b => PathOf(b) + (Label(b).Length > 0 ? " \"" + Label(b) + "\"" : "")).ToList();
        }

        /// <summary>The texts on screen that are not on a button, by their paths, as the player reads them.</summary>
        public static List<string> Texts()
        {
            var texts = Object.FindObjectsOfType<Text>().Where(t => t.isActiveAndEnabled).Select(t => (t.gameObject, t.text))
                .Concat(Object.FindObjectsOfType<TMPro.TextMeshProUGUI>().Where(t => t.isActiveAndEnabled).Select(t => (t.gameObject, t.text)));
            return texts.Where(t => !string.IsNullOrEmpty(t.text) && t.gameObject.GetComponentInParent<Canvas>() != null && t.gameObject.GetComponentInParent<Button>() == null)
                .Select(t => PathOf(t.gameObject.transform) + " \"" + t.text + "\"").ToList();
        }

        /// <summary>Taps the button on screen whose path ends in <paramref name="path"/>, or whose label it is or starts with; false if there is none.</summary>
        public static bool Tap(string path)
        {
            Button button = OnScreen().FirstOrDefault(b => PathOf(b).EndsWith(path)) ?? OnScreen().FirstOrDefault(b => Label(b) == path || Label(b).StartsWith(path + " | "));
            if (button == null) return false;
            Tap(button.gameObject);
            return true;
        }

        public static void Tap(GameObject target)
        {
            var pointer = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            foreach (IPointerDownHandler h in target.GetComponents<Component>().OfType<IPointerDownHandler>().ToArray()) h.OnPointerDown(pointer);
            foreach (IPointerUpHandler h in target.GetComponents<Component>().OfType<IPointerUpHandler>().ToArray()) h.OnPointerUp(pointer);
            foreach (IPointerClickHandler h in target.GetComponents<Component>().OfType<IPointerClickHandler>().ToArray()) h.OnPointerClick(pointer);
        }

        /// <summary>
        /// Into the focused InputField as the device keyboard does (the field's text selected on focus is
        /// replaced, each character passes onValidateInput, then Done ends the edit), else by tapping the
        /// on-screen keyboard's keys in turn. False if a character has no key.
        /// </summary>
        public static bool Type(string text)
        {
            InputField field = Object.FindObjectsOfType<InputField>().FirstOrDefault(f => f.isActiveAndEnabled && f.isFocused);
            if (field != null)
            {
                string typed = "";
                foreach (char ch in text)
                {
                    char c = field.onValidateInput != null ? field.onValidateInput(typed, typed.Length, ch) : ch;
                    if (c == '\0') continue;
                    typed += c;
                    field.text = typed;
                }
                field.DeactivateInputField();
                return true;
            }
            foreach (char ch in text)
            {
                Key key = Object.FindObjectsOfType<Key>().FirstOrDefault(k => k.isActiveAndEnabled && k.IsInteractable()
                    && string.Equals(k.value, ch.ToString(), System.StringComparison.OrdinalIgnoreCase));
                if (key == null) return false;
                Tap(key.gameObject);
            }
            return true;
        }

        private static IEnumerable<Button> OnScreen()
        {
            return Object.FindObjectsOfType<Button>().Where(b => b.isActiveAndEnabled && b.IsInteractable() && b.GetComponentInParent<Canvas>() != null);
        }

        private static string Label(Button b)
        {
            // Every text on the button, in order (a title, a time left, a leaderboard row's rank and points).
            string tmp = string.Join(" | ", b.GetComponentsInChildren<TMPro.TextMeshProUGUI>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text)).Select(t => t.text));
            Text text = b.GetComponentInChildren<Text>();
            return (tmp.Length > 0 ? tmp : text != null ? text.text : "") ?? "";
        }

        private static string PathOf(Component c)
        {
            string path = c.name;
            for (Transform t = c.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            return path;
        }
    }
}
