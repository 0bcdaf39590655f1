using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

/// <summary>
/// Lets the BinaryFormatter build only the types a level file holds, a list of OVSaveObject, so a
/// level file from someone else can not make it create any other type.
/// </summary>
public class OVSaveObjectBinder : SerializationBinder {

	public override Type BindToType(string assemblyName, string typeName){
		Type type = Type.GetType(typeName + ", " + assemblyName);
		if(type != typeof(List<OVSaveObject>) && type != typeof(OVSaveObject)){
			throw new SerializationException("A level file can not hold the type " + typeName);
		}
		return type;
	}
}
