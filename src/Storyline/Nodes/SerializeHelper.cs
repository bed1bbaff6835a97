/*
 * Serializable string-to-Object lookup kept as two parallel lists, a shape Unity can serialize
 * where a Dictionary would not be. Entry i of keys pairs with entry i of objRefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Undying.Storyline
{
    [Serializable]
    public class SerializeHelper
    {
        [SerializeField]
        private List<string> keys;
        [SerializeField]
        private List<UnityEngine.Object> objRefs;
        public SerializeHelper()
        {
            keys = new List<string>();
            objRefs = new List<Object>();
        }

        public void Clear()
        {
            keys.Clear();
            objRefs.Clear();
        }

        public void AddReferencePair(string key, UnityEngine.Object obj)
        {
            // The first object stored under a key wins; a later duplicate is only logged and
            // dropped, which keeps both lists the same length.
            if (!keys.Contains(key))
            {
                keys.Add(key);
                objRefs.Add(obj);
            }
            else
            {
                Debug.Log("已经包含key为" + key + "的引用" + obj.name);
            }
        }

        public bool TryGetReference(string key, out Object obj)
        {
            obj = null;
            if (keys.Contains(key))
            {
                obj = objRefs[keys.IndexOf(key)];
                return true;
            }
            return false;
        }
    }
}
