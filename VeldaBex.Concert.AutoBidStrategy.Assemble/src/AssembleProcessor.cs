/*
 * Builds a strategy chain for each keyword, linked through each strategy's Next, with the head
 * stored in keyword.Strategy and the local variable tracking the tail. A left segment is added
 * when a promotion or top position is desired, and a right segment when a right position is
 * desired. Each segment's spill strategy depends on the task's SpillModel. For example, with
 * Optimal, top 1 and right 3, the chain is LeftStrategy, LeftOptimalStrategy, RightStrategy,
 * OptimalStrategy. Under NoSpill the same keyword gets LeftStrategy, RightStrategy,
 * RollbackStrategy.
 */
using System.Collections;
using System.Collections.Generic;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Configuration;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    public class AssembleProcessor
    {
        /// <summary>
        /// Supplied at construction; Assemble reads only its SpillModel.
        /// </summary>
        private readonly AutoPositionTask task;

        public AssembleProcessor(AutoPositionTask task)
        {
            this.task = task;
        }

        public AutoPositionTask Task
        {
            get { return task; }
        }

        /// <summary>
        /// Rebuilds every keyword's chain from scratch, discarding any strategy it had before.
        /// </summary>
        public void Assemble(IEnumerable<AutoPositionKeyword> keywords)
        {
            foreach (var keyword in keywords)
            {
                IStrategy strategy = null;
                keyword.Strategy = null;
                if (keyword.PromotionDesiredPosition != 0 ||
                    keyword.TopDesiredPosition != 0)
                {
                    var left = AssembleManagement.CreateStrategysProvider("LeftStrategy");
                    // keyword.Strategy was cleared just above, so the left strategy becomes the
                    // head here.
                    if (keyword.Strategy == null)
                    {
                        strategy = keyword.Strategy = left;
                    }
                    else
                    {
                        strategy.Next = left;
                        strategy = strategy.Next;
                    }

                    switch (task.SpillModel)
                    {
                        case SpillModel.Optimal:
                            // When a right segment will follow, the left-specific variant is used,
                            // so the spill step stays within the left positions.
                            strategy.Next =
                                AssembleManagement.CreateStrategysProvider(keyword.RightDesiredPosition != 0
                                    ? "LeftOptimalStrategy"
                                    : "OptimalStrategy");
                            strategy = strategy.Next;
                            break;
                        case SpillModel.Maximum:
                            strategy.Next =
                                AssembleManagement.CreateStrategysProvider(keyword.RightDesiredPosition != 0
                                    ? "LeftMaxStrategy"
                                    : "MaxStrategy");
                            strategy = strategy.Next;
                            break;
                    }
                }

                // Keywords with no left segment get the right strategy as their head; otherwise it
                // is appended after the left segment's tail.
                if (keyword.RightDesiredPosition != 0)
                {
                    var right = AssembleManagement.CreateStrategysProvider("RightStrategy");
                    if (keyword.Strategy == null)
                    {
                        strategy = keyword.Strategy = right;
                    }
                    else
                    {
                        strategy.Next = right;
                        strategy = strategy.Next;
                    }

                    // The right segment's spill strategies have no left variant, because nothing
                    // is chained after them except a possible rollback.
                    switch (task.SpillModel)
                    {
                        case SpillModel.Optimal:
                            strategy.Next = AssembleManagement.CreateStrategysProvider("OptimalStrategy");
                            strategy = strategy.Next;
                            break;
                        case SpillModel.Maximum:
                            strategy.Next = AssembleManagement.CreateStrategysProvider("MaxStrategy");
                            strategy = strategy.Next;
                            break;
                    }
                }

                // NoSpill ends the chain with a rollback. If no position is desired, there is no
                // chain to end and the keyword is left without a strategy.
                if (task.SpillModel == SpillModel.NoSpill && strategy != null)
                {
                    strategy.Next = AssembleManagement.CreateStrategysProvider("RollbackStrategy");
                }
            }
        }
    }
}
