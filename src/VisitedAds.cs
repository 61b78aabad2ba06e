/*
 * Serializable wrapper around a string list of visited ads.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class VisitedAds
{
  public List<string> listOfVisitedAds = new List<string>();
}
