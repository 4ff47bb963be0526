namespace UtilCNHSystem
{
    /// <summary>
    /// ItemExamesMarcacao imports this class's static members ("using static"); it uses none of
    /// them, so the class holds nothing (the lesson item itself is ItemMapaAula).
    /// </summary>
    public static class itemAula
    {
    }
}
