/*
 * Serializable enum naming nine body systems as separate values.
 */
using System;

[System.Serializable]
public enum AnatomySystem 
{
    Skeletal, Muscular, Urinary, Digestive, Reproductive, Respiratory, Cirkulatory, Nervous, Endocrine
}
