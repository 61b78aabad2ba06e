/*
 * Holds one ad's settings as public fields, marked serializable so Unity can store and load them.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AdJson
{
    public string AdImagePath;
    public string AdName;
    public AdShowType ShowType;
    public string AddictionalText;
    public string AdditionalIntValue;
    public string AdUrl;
    public string ButtonPressed;
    public string ButtonReleased;
}
