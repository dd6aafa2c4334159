/*
 * Each test builds a bare 5 by 5 world with World.Build, places organisms and food on chosen
 * cells, and calls a condition or action singleton directly on one organism, without calling Tick.
 * Results are read from the map, from the organism's fields and from Control.universe.Counters,
 * whose keys name the species and the rule. Cells are given as row then column, and an organism
 * facing east looks at the next column in its own row. The last test works on a VCamera alone,
 * with no world.
 */
using System.Collections.Generic;
using System.Linq;
using Herbal.Model;
using Herbal.Model.Rules;
using Herbal.Visualization;
using Microsoft.Xna.Framework;
using Xunit;
using Action = Herbal.Model.Rules.Action;

namespace Herbal.Tests
{
    /// <summary>
    /// Conditions and actions on a small map: the cell each looks at, what each costs and changes.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SeeConditionsLookAtTheCellTheyName()
        {
            List<Species> species = World.Build(2);
            // Facing east from (3,3): in front (3,4), left (2,3), right (4,3).
            Organism me = World.Put(species[0], 3, 3, Organism.EAST);
            Control.universe.Map[3, 4] = new BasicFood(100, 3, 4);
            World.Put(species[1], 2, 3, Organism.NORTH);

            // Facing east, food ahead, an organism on the left and a free cell on the right all
            // hold. The food-right, organism-right and free-left checks fail.
            Assert.True(ConditionSeeFood.Instance.Evaluate(me));
            Assert.False(ConditionSeeFoodRight.Instance.Evaluate(me));
            Assert.True(ConditionSeeOrganismLeft.Instance.Evaluate(me));
            Assert.False(ConditionSeeOrganismRight.Instance.Evaluate(me));
            Assert.True(ConditionSeeFreeTileRight.Instance.Evaluate(me));
            Assert.False(ConditionSeeFreeTileLeft.Instance.Evaluate(me));

            // Facing west: the organism is now to the right, the free cell to the left.
            me.Orientation = Organism.WEST;
            Assert.False(ConditionSeeFood.Instance.Evaluate(me));
            Assert.True(ConditionSeeOrganismRight.Instance.Evaluate(me));
            Assert.True(ConditionSeeFreeTileLeft.Instance.Evaluate(me));
            Assert.False(ConditionAlwaysFalse.Instance.Evaluate(me));
            // Only ConditionSeeFood adds to this key. Its two calls, one for each orientation,
            // make 2, and the ConditionSeeFoodRight call is not counted here.
            Assert.Equal(2f, World.Counter("Species_1 See food evaluation count"));
        }

        [Fact]
        public void SeeFoodMeansFoodTheSpeciesEats()
        {
            List<Species> species = World.Build(2);
            Organism me = World.Put(species[0], 3, 3, Organism.EAST);
            Control.universe.Map[3, 4] = new BasicFood(100, 3, 4);
            World.Put(species[1], 4, 3, Organism.NORTH);
            // With EatsBasicFood off, the food ahead no longer counts as seen food. The species 2
            // organism on the right counts as food only once species 2 is in species[0].Food.
            species[0].EatsBasicFood = false;
            Assert.False(ConditionSeeFood.Instance.Evaluate(me));
            Assert.False(ConditionSeeFoodRight.Instance.Evaluate(me));
            species[0].Food.Add(species[1]);
            Assert.True(ConditionSeeFoodRight.Instance.Evaluate(me));
        }

        [Fact]
        public void ExactlyOneEnergyQuarterHoldsForEveryEnergy()
        {
            Species species = World.Build()[0];
            // With a limit of 400, each quarter spans 100 energy. The expected quarter is energy /
            // 100, capped at 3, so 99 falls in the first quarter, 100 in the second and 400 in the
            // last. Every energy from 0 to 400 must match exactly one quarter.
            species.EnergyLimit = 400;
            Organism me = World.Put(species, 3, 3, Organism.EAST);
            Condition[] quarters = { ConditionEnergy_0_to_25p.Instance, ConditionEnergy_25_to_50p.Instance, ConditionEnergy_50_to_75p.Instance, ConditionEnergy_75_to_100p.Instance };
            for (int energy = 0; energy <= 400; energy++)
            {
                me.Energy = energy;
                bool[] holds = quarters.Select(quarter => quarter.Evaluate(me)).ToArray();
                Assert.Equal(1, holds.Count(held => held));
                Assert.True(holds[System.Math.Min(energy / 100, 3)], "energy " + energy);
            }
        }

        [Fact]
        public void AlternativeMoveStepsOntoAFreeCellOnly()
        {
            Species species = World.Build()[0];
            Organism me = World.Put(species, 3, 3, Organism.EAST);
            me.Energy = 10;
            // A return of 0 marks a successful step: the organism moves one cell east to (3,4),
            // its old cell is emptied and it pays the alternative move cost.
            Assert.Equal(0, ActionMove2.Instance.Execute(me));
            Assert.Same(me, Control.universe.Map[3, 4]);
            Assert.IsType<NullObject>(Control.universe.Map[3, 3]);
            Assert.Equal(10 - Config.actionMoveAltEnergyCost, me.Energy);

            // With food at (3,5) the step is blocked and Execute returns 1. Energy equal to the
            // penalty leaves the organism dead: its cell becomes empty, the death counter reads 1,
            // and the successful counter stays at 1 of 2 attempts.
            Control.universe.Map[3, 5] = new BasicFood(100, 3, 5);
            me.Energy = Config.actionMoveAltPenalization;
            Assert.Equal(1, ActionMove2.Instance.Execute(me));
            Assert.IsType<NullObject>(Control.universe.Map[3, 4]);
            Assert.Equal(1f, World.Counter("Species_1 successful Alternative move execution count"));
            Assert.Equal(2f, World.Counter("Species_1 all Alternative move execution count"));
            Assert.Equal(1f, World.Counter("Species_1 death count"));
        }

        [Fact]
        public void APredatorThatWinsGainsThePreysEnergyLessTheFightCost()
        {
            List<Species> species = World.Build(2);
            // Both energy limits sit above the energies involved, and species 2 is made food for
            // species 1.
            species[0].EnergyLimit = 1000;
            species[1].EnergyLimit = 10000;
            species[0].Food.Add(species[1]);
            Organism predator = World.Put(species[0], 3, 3, Organism.EAST);
            Organism prey = World.Put(species[1], 3, 4, Organism.NORTH);
            predator.Energy = 500;
            prey.Energy = 200;
            ActionMove.Instance.Execute(predator);
            // The fight costs three times the move cost and is charged twice: once against the
            // predator's own 500 and once against the prey's 200 that it gains.
            int fight = 3 * ActionMove.Instance.EnergyCost;
            Assert.Equal(500 - fight + 200 - fight, predator.Energy);
            // The dead prey's own act in the same tick leaves the winner's cell alone.
            prey.Act();
            Assert.Same(predator, Control.universe.Map[3, 4]);
        }

        [Fact]
        public void CloningFindsTheUpperLeftCellWhenItIsTheOnlyFreeOne()
        {
            Species species = World.Build()[0];
            Organism parent = World.Put(species, 3, 3, Organism.NORTH);
            parent.Energy = 200;
            parent.Age = 200;
            // Every empty cell among the parent's eight neighbours, except the upper-left cell
            // (2,2), gets an obstacle. The parent's own cell is skipped because it is not a
            // NullObject, so the clone can only land on (2,2).
            for (int row = 2; row <= 4; row++)
                for (int column = 2; column <= 4; column++)
                    if (Control.universe.Map[row, column] is NullObject && !(row == 2 && column == 2))
                        Control.universe.Map[row, column] = Obstacle.Instance;
            ActionClone.Instance.Execute(parent);
            Assert.Equal(1, parent.NumberOfOffsprings);
            Assert.IsType<Organism>(Control.universe.Map[2, 2]);
        }

        [Fact]
        public void TurnLeftWrapsFromNorthToWest()
        {
            Species species = World.Build()[0];
            Organism me = World.Put(species, 3, 3, Organism.NORTH);
            me.Energy = 10;
            // Two left turns from north pass through west to south, and each one charges the turn
            // cost.
            ActionTurnLeft.Instance.Execute(me);
            Assert.Equal(Organism.WEST, me.Orientation);
            ActionTurnLeft.Instance.Execute(me);
            Assert.Equal(Organism.SOUTH, me.Orientation);
            Assert.Equal(10 - 2 * Config.actionTurnLeftEnergyCost, me.Energy);
        }

        [Fact]
        public void CrossingNeedsAnAdultPartnerOfTheSameSpeciesInFront()
        {
            List<Species> species = World.Build(2);
            Organism mother = World.Put(species[0], 3, 3, Organism.EAST);
            mother.Energy = 200;
            mother.Age = 200;
            // A partner of another species in front makes the crossing fail, and the mother loses
            // only the penalty.
            World.Put(species[1], 3, 4, Organism.WEST);
            ActionCross.Instance.Execute(mother);
            Assert.Equal(200 - Config.actionCrossPenalization, mother.Energy);

            // A same-species partner now fills the cell in front. The child lands on (2,3), left
            // of the east-facing mother, and gets half the energy left after the cost, rounded
            // down; the mother keeps the rest. For example, a cost of 20 would give the child (200
            // - 20) / 2 = 90 and leave the mother 200 - 90 - 20 = 90.
            World.Put(species[0], 3, 4, Organism.WEST);
            mother.Energy = 200;
            ActionCross.Instance.Execute(mother);
            Organism child = (Organism)Control.universe.Map[2, 3];
            Assert.Equal((200 - Config.actionCrossEnergyCost) / 2, child.Energy);
            Assert.Equal(200 - child.Energy - Config.actionCrossEnergyCost, mother.Energy);
            Assert.Equal(1f, (float)Control.universe.SimulationStatistics["crossed organism count"]);
            Assert.Equal(1, mother.NumberOfOffsprings);

            // At age 10 the mother no longer counts as adult, so crossing adds no offspring.
            mother.Age = 10;
            mother.Energy = 200;
            ActionCross.Instance.Execute(mother);
            Assert.Equal(1, mother.NumberOfOffsprings);
        }
            [Fact]
        public void CameraStaysRightOfAndBelowTheMapCornerWithinItsZoomRange()
        {
            VCamera camera = new VCamera();
            camera.Pos = new Vector2(10, 10);
            // A move that would take X from 10 down to -10 is dropped as a whole. Y also stays at
            // 10, since one later step of 5 brings it only to 15.
            camera.Move(new Vector2(-20, 5));
            Assert.Equal(10f, camera.Pos.X);
            camera.Move(new Vector2(5, 5));
            Assert.Equal(15f, camera.Pos.Y);
            // Zoom is clamped to 1.4 at the top and 0.1 at the bottom.
            camera.doZoom(5);
            Assert.Equal(1.4f, camera.Zoom);
            camera.doZoom(-5);
            Assert.Equal(0.1f, camera.Zoom);
            // The transformation is built with a null argument, and at the minimum zoom it maps
            // the camera's own position to (625, 384).
            Vector2 centre = Vector2.Transform(camera.Pos, camera.GetTransformation(null));
            Assert.Equal(625f, centre.X, 3);
            Assert.Equal(384f, centre.Y, 3);
        }
    }
}
