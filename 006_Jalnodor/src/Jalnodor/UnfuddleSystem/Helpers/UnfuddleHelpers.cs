/*
 * Static string helpers for console input: splitting a command from its arguments at the first
 * dot, splitting arguments on one delimiter, and matching keywords without regard to case.
 */
namespace Jalnodor.UnfuddleSystem.Helpers
{
    class UnfuddleHelpers
    {
        public UnfuddleHelpers() { }

        public static string[] SplitOnFirstDot(string str)
        {
            int firstDotIndex = str.IndexOf(".");

            if (firstDotIndex == -1)
            {
                return new string[] { str };
            }

            // Example: "Help.Obj Foo" gives {"Help", "Obj Foo"}, "Help." gives {"Help"}, and
            // "A.b.c" gives {"A", "b.c"}.
            string leftHalf = str.Substring(0, firstDotIndex);
            //the dot may be the last character when no argument follows the command
            if (firstDotIndex + 1 >= str.Length)
            {
                return new string[] { leftHalf };
            }

            string rightHalf = str.Substring(firstDotIndex + 1);

            return new string[] { leftHalf, rightHalf };
        }

        public static string[] ParseArgs(string args, char c = ' ')
        {
            char[] delimiters = { c };
            return args.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);
        }


        public static bool Contains(string str, string keyword)
        {
            return (str.IndexOf(keyword, System.StringComparison.OrdinalIgnoreCase) != -1);
        }

        public static bool ContainsAll(string str, string[] keywords)
        {
            // Stops at the first keyword that is not found, and returns true for an empty keyword
            // array.
            for (int i = 0; keywords.Length > i; ++i)
            {
                if (!Contains(str, keywords[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
