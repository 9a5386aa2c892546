using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using Xunit;

namespace VeldaBex.Tests.Core
{
    /// <summary>
    /// Duplicate detection against the objects stored under the same parent, and the validation
    /// engine that runs the rules registered per object type.
    /// </summary>
    public class ObjectValidationTests
    {
        [Fact]
        public void DuplicateValidate_ReportsTheNameOfAStoredSibling()
        {
            var account = new TestCampaign { ID = 1, Name = "account" };
            var stored = new[]
            {
                new TestCampaign { ID = 2, Name = "Shoes" },
                new TestCampaign { ID = 3, Name = "Hats" },
            };
            DuplicateObjectsCache.ResetDuplicateCache();
            DuplicateObjectsCache.DuplicateObjectsGetter = (accountId, parent, childType) =>
                new SEMObjectResultChunk<SEMObjectBase>(stored.Length, stored.Length, stored, null);

            var validator = new SEMObjectDuplicateValidate();
            IEnumerable<SEMObjectValidationResult> results;

            // The stored object itself is no duplicate of its own name.
            Assert.True(validator.TryValidate(new TestCampaign { ID = 2, Name = "Shoes", Parent = account }, out results));

            var renamed = new TestCampaign { ID = 4, Name = "shoes", Parent = account };
            Assert.False(validator.TryValidate(renamed, out results));
            var error = Assert.Single(results);
            Assert.IsType<SEMObjectValidationError>(error);
            Assert.Equal("Name", error.PropertyName);
            Assert.Equal(SEMObjectUtils.GenerateErrorCode(SearchEngineType.Phoenix, SEMObjectErrorType.SEMCampaignDuplicate), error.MessageCode);
            Assert.Same(renamed, error.ValidateObject);
        }

        [Fact]
        public void ValidationEngine_RunsARuleOfTheBaseTypeOnDerivedObjects()
        {
            ISEMObjectSyntaxValidation engine = SEMObjectValidationEngine.ValidationEngine;
            engine.AddRule(typeof(TestCampaign), null);
            engine.AddRule(typeof(SEMCampaignBase), new EmptyNameRule());
            try
            {
                IEnumerable<SEMObjectValidationResult> results;
                Assert.True(engine.TryValidate(1, new TestCampaign { Name = "Shoes" }, out results));
                Assert.False(engine.TryValidate(1, new TestCampaign { Name = "" }, out results));
                Assert.Equal("Name", Assert.Single(results).PropertyName);
            }
            finally
            {
                engine.RemoveRule(typeof(EmptyNameRule));
            }
        }

        [Fact]
        public void AddRange_OfALazyProjection_ParentsTheAddedObjects()
        {
            var account = new TestCampaign { ID = 1, Name = "account" };
            var children = SEMObjectCollection<SEMObjectBase>.GetEmptyCollection(account);

            children.AddRange(new[] { "Shoes", "Hats" }.Select(name => (SEMObjectBase)new TestCampaign { Name = name }));

            Assert.Equal(2, children.Count);
            Assert.All(children, child => Assert.Same(account, child.Parent));
        }

        [Fact]
        public void ValidationEngine_RunsAnAncestorRuleOnceOnATypeRegisteredBelowTwoRuledAncestors()
        {
            ISEMObjectSyntaxValidation engine = SEMObjectValidationEngine.ValidationEngine;
            engine.AddRule(typeof(RuledBase), new FailRule<RuledBase>());
            engine.AddRule(typeof(RuledMiddle), new FailRule<RuledMiddle>());
            engine.AddRule(typeof(RuledLeaf), null);
            try
            {
                IEnumerable<SEMObjectValidationResult> results;
                Assert.False(engine.TryValidate(1, new RuledLeaf(), out results));
                Assert.Equal(2, results.Count());
            }
            finally
            {
                engine.RemoveRule(typeof(FailRule<RuledBase>));
                engine.RemoveRule(typeof(FailRule<RuledMiddle>));
            }
        }

        private class RuledBase : SEMObjectComponent
        {
            protected override void UpdateObject(string propertyName, object propertyValue)
            {
            }

            protected override SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy)
            {
                return toObject;
            }
        }

        private class RuledMiddle : RuledBase
        {
        }

        private sealed class RuledLeaf : RuledMiddle
        {
        }

        private sealed class FailRule<T> : ISEMObjectValidation
        {
            public void Validate(SEMObjectComponent semComponent)
            {
            }

            public void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
            {
            }

            public bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
            {
                result = new SEMObjectValidationResult[] { new SEMObjectValidationError(semComponent, "Name", typeof(T).Name) };
                return false;
            }

            public bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
            {
                result = null;
                return true;
            }
        }

        private sealed class EmptyNameRule : ISEMObjectValidation
        {
            public void Validate(SEMObjectComponent semComponent)
            {
            }

            public void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
            {
            }

            public bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
            {
                var semObject = (SEMObjectBase)semComponent;
                result = string.IsNullOrEmpty(semObject.Name)
                    ? new SEMObjectValidationResult[] { new SEMObjectValidationError(semObject, "Name", "empty") }
                    : null;
                return result == null;
            }

            public bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
            {
                result = null;
                return true;
            }
        }
    }

    /// <summary>
    /// A campaign of the object model with only what the rules read.
    /// </summary>
    internal sealed class TestCampaign : SEMCampaignBase
    {
        private string name;

        public override string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.SEMCampaign; }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Phoenix; }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.Campaign; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.AdGroup; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.Account; }
        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return string.Equals(Name, semObject.Name, StringComparison.OrdinalIgnoreCase);
        }

        protected override void UpdateObject(string propertyName, object propertyValue)
        {
        }

        protected override SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy)
        {
            return toObject;
        }
    }
}
