/*
 * Turns JSON text into a map of named user-type categories. ParseCategories loads the root object
 * and passes each object-valued entry to ParseCategory, which chooses a parser from the category's
 * "style" field: conditional, highest or bool. Each style parser reads its optional category-level
 * field, then builds one class object for each object under "classes" and adds it under that
 * entry's key. A class that lacks its required fields, or a conditional class with an unknown
 * rule, logs an error and turns the whole category into null. The classes at the end of the file
 * hold the parsed values for each style.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyJSON;

namespace Jalnodor.Squash.Services.UserTypes
{
    public class CategoryParser
    {
        #region Constants

        const string KEY_STYLE = "style";
        const string KEY_CLASSES = "classes";
        const string KEY_PERCENT_DELTA = "percent_delta";
        const string KEY_RULE = "rule";
        const string KEY_VALUE = "value";
        const string KEY_ACTION = "action";

        const string KEY_RULE_GREATER = ">";
        const string KEY_RULE_GEQUAL = ">=";
        const string KEY_RULE_LESS = "<";
        const string KEY_RULE_LEQUAL = "<=";
        const string KEY_RULE_EQUAL = "=";
        const string KEY_RULE_NOTEQUAL = "!=";

        const string KEY_STYLE_BOOL = "bool";
        const string KEY_STYLE_HIGHEST = "highest";
        const string KEY_STYLE_CONDITIONAL = "conditional";

        #endregion
        
        /// <summary>
        /// The root must be a JSON object. Entries whose value is not an object are skipped. An
        /// entry that parses to null is still added under its key, with a null value, so callers
        /// can see the key even though the category was dropped.
        /// </summary>
        public Dictionary<string, UserTypeCategory> ParseCategories (string data)
        {
            Dictionary<string, UserTypeCategory> categories = new Dictionary<string, UserTypeCategory>();

            // TinyJSON parses the text into a Variant tree, and the casts below read values out of
            // that tree.
            Variant root = JSON.Load(data);
            foreach(KeyValuePair<string, Variant> kvp in root as ProxyObject) {
                if (kvp.Value is ProxyObject) {
                    categories.Add(kvp.Key, ParseCategory(kvp.Value as ProxyObject));
                }
            }

            return categories;
        }

        private UserTypeCategory ParseCategory(ProxyObject data)
        {
            // A null object, or one with no "style" key, yields null and gives no log message.
            if (data != null && data.ContainsKey(KEY_STYLE)) {
                string catStyle = (string)data[KEY_STYLE];

                // Style matching ignores case, so "Bool" and "BOOL" both pick the bool parser. A
                // style not listed here falls through to the null return.
                switch (catStyle.ToLower()) {
                    case KEY_STYLE_CONDITIONAL:
                        return ParseConditionalCategory(data);
                    case KEY_STYLE_HIGHEST:
                        return ParseHighestCategory(data);
                    case KEY_STYLE_BOOL:
                        return ParseBoolCategory(data);
                }
            }

            return null;
        }

        /// <summary>
        /// Example: the classes {"high": {"rule": "&gt;=", "value": 3}} produce one class stored
        /// under "high", with rule GEqual and value 3. The category-level "action" is optional and
        /// is left unset if absent.
        /// </summary>
        protected UserTypeConditionalCategory ParseConditionalCategory(ProxyObject json)
        {

            UserTypeConditionalCategory category = new UserTypeConditionalCategory();

            if (json.ContainsKey(KEY_ACTION)) {
                category.action = (string)json[KEY_ACTION];
            }

            if (json.ContainsKey(KEY_CLASSES)) {
                ProxyObject classesJson = json[KEY_CLASSES] as ProxyObject;
                if (classesJson != null) {
                                        
                    foreach(KeyValuePair<string, Variant> kvp in classesJson) {
                        ProxyObject classJson = kvp.Value as ProxyObject;
                        // A class entry that is not an object is skipped without a log message,
                        // unlike a malformed object, which drops the whole category.
                        if (classJson != null) {
                            UserTypeConditionalClass conditionalClass = new UserTypeConditionalClass();

                            // Both "rule" and "value" are required. If either is missing, any
                            // classes already added are thrown away with the category.
                            if (classJson.ContainsKey(KEY_RULE) && classJson.ContainsKey(KEY_VALUE)) {
                                string rule = (string)classJson[KEY_RULE];
                                // The rule must match one of the six operator strings exactly. A
                                // padded string such as " >" or a word such as "gt" hits the
                                // default case.
                                switch (rule) {
                                    case KEY_RULE_GREATER:
                                        conditionalClass.rule = UserTypeConditionalClass.Rule.Greater;
                                        break;
                                    case KEY_RULE_LESS:
                                        conditionalClass.rule = UserTypeConditionalClass.Rule.Less;
                                        break;
                                    case KEY_RULE_GEQUAL:
                                        conditionalClass.rule = UserTypeConditionalClass.Rule.GEqual;
                                        break;
                                    case KEY_RULE_LEQUAL:
                                        conditionalClass.rule = UserTypeConditionalClass.Rule.LEqual;
                                        break;
                                    case KEY_RULE_EQUAL:
                                        conditionalClass.rule = UserTypeConditionalClass.Rule.Equal;
                                        break;
                                    case KEY_RULE_NOTEQUAL:
                                        conditionalClass.rule = UserTypeConditionalClass.Rule.NotEqual;
                                        break;
                                    default:
                                        Debug.LogError("Invalid class specified.  Skipping category");
                                        return null;
                                }

                                // The JSON number is converted to float, so an integer value such
                                // as 3 is stored as 3.0.
                                conditionalClass.value = (float)classJson[KEY_VALUE];

                                category.AddClass(kvp.Key, conditionalClass);
                            } else {
                                Debug.LogError("Invalid class specified.  Skipping category");
                                return null;
                            }

                        }
                    }
                }
            }

            return category;
        }

        /// <summary>
        /// Follows the same pattern as the conditional parser, but each class needs only a "value"
        /// key, and that value is read as a boolean.
        /// </summary>
        protected UserTypeBoolCategory ParseBoolCategory(ProxyObject json)
        {
            UserTypeBoolCategory category = new UserTypeBoolCategory();

            if (json.ContainsKey(KEY_ACTION)) {
                category.action = (string)json[KEY_ACTION];
            }

            if (json.ContainsKey(KEY_CLASSES)) {
                ProxyObject classesJson = json[KEY_CLASSES] as ProxyObject;
                if (classesJson != null) {
                    foreach(KeyValuePair<string, Variant> kvp in classesJson) {
                        ProxyObject classJson = kvp.Value as ProxyObject;
                        if (classJson != null) {
                            UserTypeBoolClass boolClass = new UserTypeBoolClass();

                            if (classJson.ContainsKey(KEY_VALUE)) {
                                boolClass.value = (bool)classJson[KEY_VALUE];

                                category.AddClass(kvp.Key, boolClass);
                            } else {
                                Debug.LogError("Invalid class specified.  Skipping category");
                                return null;
                            }

                        }
                    }
                }
            }

            return category;
        }

        /// <summary>
        /// Here the action belongs to each class instead of the category. The category carries only
        /// "percent_delta", which keeps its default when the key is absent.
        /// </summary>
        protected UserTypeHighestCategory ParseHighestCategory(ProxyObject json)
        {
            UserTypeHighestCategory category = new UserTypeHighestCategory();

            if (json.ContainsKey(KEY_PERCENT_DELTA)) {
                category.percentDelta = (float)json[KEY_PERCENT_DELTA];
            }

            if (json.ContainsKey(KEY_CLASSES)) {
                ProxyObject classesJson = json[KEY_CLASSES] as ProxyObject;
                if (classesJson != null) {
                    foreach(KeyValuePair<string, Variant> kvp in classesJson) {
                        ProxyObject classJson = kvp.Value as ProxyObject;
                        if (classJson != null) {
                            UserTypeHighestClass highestClass = new UserTypeHighestClass();

                            // "action" is the only required key for a class in this style. A class
                            // without it drops the whole category.
                            if (classJson.ContainsKey(KEY_ACTION)) {
                                highestClass.action = (string)classJson[KEY_ACTION];

                                category.AddClass(kvp.Key, highestClass);
                            } else {
                                Debug.LogError("Invalid class specified.  Skipping category");
                                return null;
                            }
                        
                        }
                    }
                }
            }

            return category;
        }
    }

    /// <summary>
    /// Holds the flag read from a bool-style class's "value" key.
    /// </summary>
    public class UserTypeBoolClass : UserTypeClass
    {
        public bool value;
    }

    /// <summary>
    /// Has no members. It is the shared base type that the three per-style class types derive from.
    /// </summary>
    public abstract class UserTypeClass
    {
    }

    public class UserTypeConditionalClass : UserTypeClass
    {
        /// <summary>
        /// Each member corresponds to exactly one rule string in the parser: &gt;, &lt;, &gt;=,
        /// &lt;=, = and != in that order.
        /// </summary>
        public enum Rule
        {
            Greater,
            Less,
            GEqual,
            LEqual,
            Equal,
            NotEqual
        }

        /// <summary>
        /// Set only from a recognised rule string, since an unknown rule makes the parser return
        /// before the class is added.
        /// </summary>
        public Rule rule;
        public float value;
    }

    public class UserTypeHighestClass : UserTypeClass
    {
        /// <summary>
        /// Copied as-is from the class's "action" key, with no check against a known set of values.
        /// </summary>
        public string action;
    }
}
