/*
 * Data classes for graph variables. ExposedVariable is a serializable record of a variable's guid,
 * name, type name, saved value and input flag, and its runtimeValue is kept out of serialization.
 * RuntimeParameter wraps an ExposedParameter and reads its name through that wrapped parameter.
 */
using System;
using GraphProcessor;
using UnityEngine;
using Object = System.Object;

namespace Undying.Storyline
{
    [Serializable]
    public class ExposedVariable
    {
        // The GUID is used to link the exposed parameters in the editor and the node
        public string guid;
        
        public string name;

        public string type;

        public SerializableObject serializedValue;

        /// <summary>
        /// Because this field is NonSerialized, it is null after loading until a value is set at
        /// runtime.
        /// </summary>
        [NonSerialized]
        public SerializableObject runtimeValue;
        
        public bool input = true;
        
        public Type GetVariableType()
        {
            if (type.StartsWith("System.Int32"))
                return typeof(int);
            return typeof(int);
        }
    }
    
    public class RuntimeParameter
    {
        private ExposedParameter sourceParameter;
        private SerializableObject serializedValue;

        public RuntimeParameter(ExposedParameter parameter)
        {
            sourceParameter = parameter;
        }
        
        public string Name => sourceParameter.name;

        public Type GetParameterType()
        {
            if (sourceParameter.GetValueType().Name.StartsWith("System.Int32"))
                return typeof(int);
            return typeof(int);
        }
    }
}
