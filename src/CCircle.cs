  /// <summary>
  /// Holds a pair of integer coordinates, serializable so Unity can store it.
  /// </summary>
  [System.Serializable]
 public class CCircle  
{
public int x;
public int y;
}
