/*
 * Keeps one lazily created, shared list of quality declarations behind Lijst; KwaliteitsVerklaring
 * reads its count to number each new declaration.
 */
namespace Verklaring
{
  using System.Collections.Generic;

  public class KwaliteitsVerklaringen
  {
    private static KwaliteitsVerklaringen _verklaringclass;

    public KwaliteitsVerklaringen()
    {
      this.Verklaringen = new List<KwaliteitsVerklaring>();
    }

    public static KwaliteitsVerklaringen Lijst
    {
      get
      {
        if (_verklaringclass == null)
        {
          _verklaringclass = new KwaliteitsVerklaringen();
        }
        return _verklaringclass;
      }
    }

    public List<KwaliteitsVerklaring> Verklaringen { get; private set; }
  }
}
