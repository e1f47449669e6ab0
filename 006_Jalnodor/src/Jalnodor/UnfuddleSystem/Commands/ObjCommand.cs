/*
 * Console command that writes debug details of a GameObject, found by name, to the Unfuddle log.
 * Execute takes the name as the first argument and an optional mode as the second. It sets flags
 * for the basic, image and child-name sections and then calls the matching Print methods. Each of
 * these writes one note per value through PrintVariable.
 */
using UnityEngine;
using UI = UnityEngine.UI;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class ObjCommand : UnfuddleCommand
    {
        public ObjCommand()
        { }

        /// <summary>
        /// Handles values that have no typed overload below, such as the image type enum;
        /// concatenation calls ToString on val.
        /// </summary>
        public void PrintVariable(string name, object val)
        {
            Unfuddle.LogNote(name + ": " + val);
        }

        public void PrintVariable(string name, int val) { Unfuddle.LogNote(name + ": " + val); }
        public void PrintVariable(string name, Vector2 val) { Unfuddle.LogNote(name + ": " + val); }
        public void PrintVariable(string name, Vector3 val) { Unfuddle.LogNote(name + ": " + val); }
        public void PrintVariable(string name, Rect val) { Unfuddle.LogNote(name + ": " + val); }

        public void PrintTransform(Transform trans)
        {
            // Root objects have no parent, so the parent line is skipped for them.
            if (trans.parent != null)
            {
                PrintVariable("trans.parent", trans.parent.name);
            }

            PrintVariable("trans.childCount", trans.childCount);
            PrintVariable("trans.localPosition", trans.localPosition);
            PrintVariable("trans.localScale", trans.localScale);
            PrintVariable("trans.position", trans.position);
        }

        public void PrintRectTransform(RectTransform trans)
        {
            // The as-cast in Execute gives null for an object with a plain Transform, and the
            // method ends here for it.
            if (trans == null)
                return;

            PrintVariable("trans.anchoredPosition", trans.anchoredPosition);
            PrintVariable("trans.anchoredPosition3D", trans.anchoredPosition3D);
            PrintVariable("trans.anchorMax", trans.anchorMax);
            PrintVariable("trans.anchorMin", trans.anchorMin);
            PrintVariable("trans.offsetMax", trans.offsetMax);
            PrintVariable("trans.offsetMin", trans.offsetMin);
            PrintVariable("trans.pivot", trans.pivot);
            PrintVariable("trans.rect", trans.rect);
            PrintVariable("trans.sizeDelta", trans.sizeDelta);
        }

        public void PrintComponents(GameObject gameObject)
        {
            // The result includes the Transform itself, so at least one component is always
            // printed.
            Component[] components = gameObject.GetComponents<Component>();

            foreach (Component component in components)
            {
                PrintVariable("component", component.GetType().Name);
                if(component.GetType() == typeof(AudioSource))
                {
                }
            }
        }

        public void PrintImageComponent(GameObject gameObject)
        {
            UI.Image image = gameObject.GetComponent<UI.Image>();
            if (image == null)
                return;

            PrintVariable("ImageType", image.type);
        }

        public void PrintChildNames(GameObject gameObject)
        {
            Transform parent = gameObject.transform;

            for (int i = 0; i < parent.childCount; ++i)
            {
                Transform child = parent.GetChild(i);
                PrintVariable(string.Format("child[{0}]", i), child.gameObject.name);
            }
        }

        /// <summary>
        /// Splits on single spaces and drops empty entries, so "Canvas  all" yields two arguments.
        /// An object name that contains spaces cannot be passed as one argument.
        /// </summary>
        public override string[] ParseArgs(string argsStr)
        {
            char[] delimiters = { ' ' };
            return argsStr.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);
        }

        public override void Execute(string[] args)
        {
            if (args.Length == 0)
            {
                return;
            }

            // GameObject.Find matches only active objects, and it treats a name containing a slash
            // as a hierarchy path.
            GameObject go = GameObject.Find(args[0]);
            if (go == null)
            {
                return;
            }

            Transform trans = go.transform;
            RectTransform rectTrans = go.transform as RectTransform;

            bool printInfoSpecified = (args.Length > 1);
            bool doPrintImageData = false;
            bool doPrintChildNames = false;
            // With only a name given, the basic section prints. Once a mode is given, only the
            // sections matching it print, and an unknown mode prints nothing.
            bool doPrintDefault = !printInfoSpecified;

            if (printInfoSpecified)
            {
                // The comparison is case-sensitive, so "All" matches no mode.
                bool printEverything = (args[1] == "all");

                doPrintImageData = (args[1] == "image") || printEverything;
                doPrintChildNames = (args[1] == "cnames") || printEverything;
                doPrintDefault = (args[1] == "basic") || printEverything;
            }

            if(doPrintDefault)
            {
                PrintTransform(trans);
                PrintRectTransform(rectTrans);
                PrintComponents(go);
            }

            if(doPrintImageData)
            {
                PrintImageComponent(go);
            }

            if(doPrintChildNames)
            {
                PrintChildNames(go);
            }
        }

        public override string HelpInfo()
        {
            return ("Prints object component information of a specific GameObject. \n1st Arg: Name of the object. \n2nd Arg: all, image (for image component info), cnames (for names of all child objects) or basic (for transform and list of components).");
        }
    }

}
