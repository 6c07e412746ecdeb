/*
 * Defines which navigations to load with a production batch and decides whether a batch has every
 * field it needs to count as complete.
 */
using System;
using Shared.Common.Entities;

namespace Shared.Common.Util
{
   public static class ProductionBatchUtil
   {
      /// <summary>
      /// IsComplete tests the EggProductionSystem navigation itself rather than an id, and this
      /// list loads it.
      /// </summary>
      public static string[] Includes =>
      [
         nameof(ProductionBatch.EggProductionSystem),         
         nameof(ProductionBatch.PackingCenterLocation),
         nameof(ProductionBatch.Series),
      ];

      /// <summary>
      /// Checks production system, producer code, lay date, best-before date and trade lot code in
      /// that order, returning false at the first one missing; blank or whitespace codes count as
      /// missing.
      /// </summary>
      public static bool IsComplete(ProductionBatch productionBatch)
      {
         if (productionBatch.EggProductionSystem == null)
         {
            // Each failing check writes one console line naming its condition, so only the first
            // failure is reported.
            System.Console.WriteLine($"IsProductionBatchComplete: productionBatch.EggProductionSystem is null");
            return false;
         }
         if (string.IsNullOrWhiteSpace(productionBatch.EggProducerCode))
         {
            System.Console.WriteLine($"IsProductionBatchComplete: string.IsNullOrWhiteSpace(productionBatch.EggProducerCode)");
            return false;
         }
         if (productionBatch.LayDate == null)
         {
            System.Console.WriteLine($"IsProductionBatchComplete: productionBatch.LayDate is null");
            return false;
         }
         if (productionBatch.BestBeforeDate == null)
         {
            System.Console.WriteLine($"IsProductionBatchComplete: productionBatch.BestBeforeDate is null");
            return false;
         }
         if (string.IsNullOrWhiteSpace(productionBatch.TradeLotCode))
         {
            System.Console.WriteLine($"IsProductionBatchComplete: string.IsNullOrWhiteSpace(productionBatch.TradeLotCode)");
            return false;
         }
         return true;
      }
   }

}
