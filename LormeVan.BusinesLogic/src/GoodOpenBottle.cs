/*
 * Extends Good_v3 with an excise status, which defaults to Opened, and a CodeAP value for an
 * opened item.
 */
using LormeVan.BusinesLogic.Components;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
   /// <summary>
   /// Предоставляет информацию об открытом товаре
   /// </summary>
   public class GoodOpenBottle : Good_v3
   {
     
      public int CodeAP { get; set; }

      /// <summary>
      /// True only for the OpenedForRecipe status.
      /// </summary>
      public bool IsOpenedForRecipe => this.StatusExcise == EStatusExcise.OpenedForRecipe;
                
      
      public EStatusExcise StatusExcise { get; set; } = EStatusExcise.Opened;

      public GoodOpenBottle() { }

      /// <summary>
      /// Sets only ID; StatusExcise stays Opened.
      /// </summary>
      public GoodOpenBottle( int goodId )
      {
         ID = goodId;
      }

      public GoodOpenBottle( EStatusExcise statusExcise )
      {
         StatusExcise = statusExcise;
      }
   }
}
