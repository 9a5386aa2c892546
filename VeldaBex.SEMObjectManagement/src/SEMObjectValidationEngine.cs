/*
 * Validates SEM components against rules grouped by component type, with one engine object serving
 * both syntax and semantic validation. Each interface's members forward to shared private helpers
 * with that interface's own rule dictionary and error event, so the two kinds of rules and
 * handlers never mix. Validate runs the matching rules, collects the errors they throw and raises
 * the event, whose handlers can turn the failure into an exception. TryValidate gathers the rules'
 * result lists and returns false without throwing. AddValidationRule copies rules between base and
 * derived type entries, so a lookup by exact runtime type finds inherited rules.
 */
using System;
using System.Collections.Generic;

using VeldaBex.OptionConfig;
using VeldaBex.SEMObjects;

using VeldaBex.SEMObjects.BaiduObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// SEM验证引擎
    /// </summary>
    internal sealed class SEMObjectValidationEngine : ISEMObjectSyntaxValidation
        , ISEMObjectSemanticValidation
    {
        /// <summary>
        /// SEM验证引擎
        /// </summary>
        private SEMObjectValidationEngine() { }

        /// <summary>
        /// 验证引擎
        /// </summary>
        private static SEMObjectValidationEngine validationEngine;

        /// <summary>
        /// 句法验证规则
        /// </summary>
        private Dictionary<Type, List<ISEMObjectValidation>> syntaxValidationRules = new Dictionary<Type, List<ISEMObjectValidation>>();

        /// <summary>
        /// 语义验证规则
        /// </summary>
        private Dictionary<Type, List<ISEMObjectValidation>> semanticValidationRules = new Dictionary<Type, List<ISEMObjectValidation>>();

        /// <summary>
        /// SEM验证引擎
        /// </summary>
        public static SEMObjectValidationEngine ValidationEngine
        {
            get
            {
                // Created on first read and kept for later reads; GeneralServiceContainer
                // registers this one object under both validation interfaces.
                if (validationEngine == null)
                {
                    validationEngine = new SEMObjectValidationEngine();
                }
                return validationEngine;
            }
        }

        #region ISEMObjectSyntaxValidation Members

        /// <summary>
        /// 句法验证失败事件
        /// </summary>
        private EventHandler<SEMObjectValidationEventArgs> syntaxValidationError;
        /// <summary>
        /// 句法验证失败事件
        /// </summary>
        event EventHandler<SEMObjectValidationEventArgs> ISEMObjectSyntaxValidation.ValidationError
        {
            // The syntax event keeps its handlers in syntaxValidationError, apart from the
            // semantic event, so a subscriber to one interface is never called for the other's
            // failures.
            add { syntaxValidationError += value; }
            remove { syntaxValidationError -= value; }
        }

        /// <summary>
        /// 加入SEM句法验证规则
        /// </summary>
        /// <param name="semComponentType"></param>
        /// <param name="rule">规则</param>
        void ISEMObjectSyntaxValidation.AddRule(Type semComponentType, ISEMObjectValidation rule)
        {
            // Goes to syntaxValidationRules only; the same rule object can also be added to the
            // semantic table separately.
            AddValidationRule(semComponentType, rule, syntaxValidationRules);
        }

        /// <summary>
        /// 删除SEM句法验证规则
        /// </summary>
        /// <param name="ruleType">规则类型</param>
        void ISEMObjectSyntaxValidation.RemoveRule(Type ruleType)
        {
            // Removes from the syntax table only; see RemoveValidationRule for how many matches go
            // per type.
            RemoveValidationRule(ruleType, syntaxValidationRules);
        }

        /// <summary>
        /// 验证SEM对象句法
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        void ISEMObjectSyntaxValidation.Validate(SEMObjectComponent semComponent)
        {
            // The errors the rules throw are collected first and passed on only afterwards, so one
            // failing rule does not stop the rest from running.
            OnValidationError(Validate(semComponent, syntaxValidationRules, rule => rule.Validate(semComponent))
                , syntaxValidationError);
        }

        /// <summary>
        /// 按属性验证SEM对象句法
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="propertyValue">更改属性后的值</param>
        void ISEMObjectSyntaxValidation.Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            // Same flow as the whole-object Validate, except that each rule is given the property
            // name and new value.
            OnValidationError(Validate(semComponent, syntaxValidationRules,
                            rule => rule.Validate(semComponent, propertyName, propertyValue))
                        , syntaxValidationError);
        }

        /// <summary>
        /// 尝试验证SEM对象句法
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        /// <param name="result">错误验证结果</param>
        /// <returns></returns>
        bool ISEMObjectSyntaxValidation.TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            // The lambda turns a rule's out parameter into a return value. The rule's own bool
            // result is ignored, and only a non-null results list counts as a failure.
            return TryValidate(semComponent, syntaxValidationRules, rule =>
            {
                IEnumerable<SEMObjectValidationResult> results;
                rule.TryValidate(semComponent, out results);
                return results;
            }, out result);
        }


        /// <summary>
        /// 按属性尝试验证SEM对象句法
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="propertyValue">更改属性后的值</param>
        /// <param name="result">错误验证结果</param>
        /// <returns></returns>
        bool ISEMObjectSyntaxValidation.TryValidate(SEMObjectComponent semComponent,
            string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            return TryValidate(semComponent, syntaxValidationRules, 
                rule =>
                {
                    IEnumerable<SEMObjectValidationResult> results;
                    rule.TryValidate(semComponent, propertyName, propertyValue, out results);
                    return results;
                }, out result);
        }

        #endregion

        #region ISEMObjectSemanticValidation Members

        /// <summary>
        /// 语义验证失败事件
        /// </summary>
        private EventHandler<SEMObjectValidationEventArgs> semanticValidationError;
        /// <summary>
        /// 语义验证失败事件
        /// </summary>
        event EventHandler<SEMObjectValidationEventArgs> ISEMObjectSemanticValidation.ValidationError
        {
            add { semanticValidationError += value; }
            remove { semanticValidationError -= value; }
        }

        /// <summary>
        /// 加入SEM语义验证规则
        /// </summary>
        /// <param name="semComponentType">SEM对象类型</param>
        /// <param name="rule">规则</param>
        void ISEMObjectSemanticValidation.AddRule(Type semComponentType, ISEMObjectValidation rule)
        {
            // Semantic rules live in their own table, so AddRule here never affects what syntax
            // validation runs.
            AddValidationRule(semComponentType, rule, semanticValidationRules);
        }

        /// <summary>
        /// 删除SEM语义验证规则
        /// </summary>
        /// <param name="ruleType">规则类型</param>
        void ISEMObjectSemanticValidation.RemoveRule(Type ruleType)
        {
            RemoveValidationRule(ruleType, semanticValidationRules);
        }

        /// <summary>
        /// 不需要远程访问服务器获取业务数据的验证语义规则
        /// 验证SEM对象的语义
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        void ISEMObjectSemanticValidation.Validate(SEMObjectComponent semComponent)
        {
            // Reports through semanticValidationError, so only handlers added through the semantic
            // interface see these failures.
            OnValidationError(Validate(semComponent, semanticValidationRules,
                rule => rule.Validate(semComponent)), semanticValidationError);
        }

        /// <summary>
        /// 不需要远程访问服务器获取业务数据的验证语义规则
        /// 按属性验证SEM对象的语义
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="propertyValue">更改属性后的值</param>
        void ISEMObjectSemanticValidation.Validate(SEMObjectComponent semComponent
            , string propertyName, object propertyValue)
        {
            OnValidationError(Validate(semComponent, semanticValidationRules, 
                rule => rule.Validate(semComponent, propertyName, propertyValue)), semanticValidationError);
        }

        /// <summary>
        /// 不需要远程访问服务器获取业务数据的验证语义规则
        /// 尝试验证SEM对象的语义
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        /// <param name="result">错误验证结果</param>
        /// <returns></returns>
        bool ISEMObjectSemanticValidation.TryValidate(SEMObjectComponent semComponent
            , out IEnumerable<SEMObjectValidationResult> result)
        {
            // Wraps rule.TryValidate the same way as the syntax TryValidate; the semantic table
            // decides which rules run.
            return TryValidate(semComponent, semanticValidationRules, rule =>
             {
                 IEnumerable<SEMObjectValidationResult> results;
                 rule.TryValidate(semComponent, out results);
                 return results;
             }, out result);
        }

        /// <summary>
        /// 不需要远程访问服务器获取业务数据的验证语义规则
        /// 按属性尝试验证SEM对象的语义
        /// </summary>
        /// <param name="semComponent">待验证的SEM对象</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="propertyValue">更改属性后的值</param>
        /// <param name="result">错误验证结果</param>
        /// <returns></returns>
        bool ISEMObjectSemanticValidation.TryValidate(SEMObjectComponent semComponent
            , string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            // Same adapter as above, now passing the property name and new value to each rule's
            // TryValidate.
            return TryValidate(semComponent, semanticValidationRules, rule =>
            {
                IEnumerable<SEMObjectValidationResult> results;
                rule.TryValidate(semComponent, propertyName, propertyValue, out results);
                return results;
            }, out result);
        }

        #endregion        

        /// <summary>
        /// 加入SEM验证规则
        /// </summary>
        /// <param name="semComponentType">SEM对象类型</param>
        /// <param name="rule">规则</param>
        private void AddValidationRule(Type semComponentType, ISEMObjectValidation rule
            , IDictionary<Type, List<ISEMObjectValidation>> rules)
        {
            List<ISEMObjectValidation> semComponentRules;
            // The first time a type is seen, its list starts with every rule already held for a
            // type it derives from or implements, without duplicates. For example, with Base
            // holding [r1], AddRule(Derived, r2) gives Derived [r1, r2]. The new rule is then also
            // appended to every entry whose type derives from this one, so a later AddRule(Base,
            // r3) gives Base [r1, r3] and Derived [r1, r2, r3].
            if (!rules.TryGetValue(semComponentType, out semComponentRules))
            {
                semComponentRules = new List<ISEMObjectValidation>();
                foreach (var item in rules)
                {
                    if ((item.Key != semComponentType) && item.Key.IsAssignableFrom(semComponentType))
                    {
                        foreach (var inherited in item.Value)
                        {
                            if (!semComponentRules.Contains(inherited))
                            {
                                semComponentRules.Add(inherited);
                            }
                        }
                    }
                }
                // Added after the loop, since adding a key while enumerating the dictionary would
                // throw.
                rules.Add(semComponentType, semComponentRules);
            }

            // A null rule still creates the entry with its inherited rules, but adds nothing.
            if (rule != null)
            {
                // There is no duplicate check here, so adding the same rule twice for one type
                // lists it twice and it runs twice.
                semComponentRules.Add(rule);
            }

            // Only the list of each matching entry changes, not the dictionary, so this
            // enumeration is not disturbed.
            foreach (var item in rules)
            {
                if (item.Key != semComponentType && semComponentType.IsAssignableFrom(item.Key)
                    && rule != null)
                {
                    item.Value.Add(rule);
                }
            }
        }

        /// <summary>
        /// 移除某类验证规则
        /// </summary>
        /// <param name="ruleType">规则类型</param>
        private void RemoveValidationRule(Type ruleType, IDictionary<Type, List<ISEMObjectValidation>> rules)
        {
            foreach (var semComponentRules in rules)
            {
                foreach (var rule in semComponentRules.Value)
                {
                    // Matches on the rule's runtime type, so ruleType can be a base class or
                    // interface of the rule.
                    if (ruleType.IsAssignableFrom(rule.GetType()))
                    {
                        semComponentRules.Value.Remove(rule);
                        // The break ends the inner loop right after Remove, since a List changed
                        // mid-enumeration throws on the next step. As a result, at most one
                        // matching rule goes per type entry; for example, [A1, A2] of type A
                        // becomes [A2].
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="semComponent">SEM对象</param>
        /// <param name="action">验证方式</param>
        private IEnumerable<SEMObjectValidationResult> Validate(SEMObjectComponent semComponent
            , IDictionary<Type, List<ISEMObjectValidation>> rules, Action<ISEMObjectValidation> action)
        {
            List<ISEMObjectValidation> semComponentRules;
            // Looks up the component's exact runtime type, so rules stored only under a base type
            // run only if AddValidationRule already copied them into this type's entry. A type
            // with no entry yields null and no rules run.
            if (rules.TryGetValue(semComponent.GetType(), out semComponentRules))
            {
                // Stays null until some rule reports errors, so a clean pass returns null rather
                // than an empty list.
                List<SEMObjectValidationResult> validationResults = null;
                foreach (var rule in semComponentRules)
                {
                    try
                    {
                        action(rule);
                    }
                    catch (SEMObjectValidationException ex)
                    {
                        // Only SEMObjectValidationException is caught; any other exception escapes
                        // and skips the remaining rules. An exception whose ValidationErrors is
                        // null adds nothing.
                        if (ex.ValidationErrors != null)
                        {
                            if (validationResults == null)
                            {
                                validationResults = new List<SEMObjectValidationResult>();
                            }
                            validationResults.AddRange(ex.ValidationErrors);
                        }
                    }
                }
                return validationResults;
            }
            return null;
        }

        /// <summary>
        /// 不抛异常尝试验证
        /// </summary>
        /// <param name="semComponent">SEM对象</param>
        /// <param name="result">验证结果</param>
        /// <param name="action">验证方式</param>
        /// <returns>如果验证失败,则返回false，否则返回true</returns>
        private bool TryValidate(SEMObjectComponent semComponent, 
            IDictionary<Type, List<ISEMObjectValidation>> rules,
            Func<ISEMObjectValidation, IEnumerable<SEMObjectValidationResult>> action,
            out IEnumerable<SEMObjectValidationResult> validationResults)
        {
            // Defaults to true, so a type with no entry, or rules that all return null, counts as
            // passed with null results.
            bool result = true;
            validationResults = null;
            List<ISEMObjectValidation> semComponentRules;
            if (rules.TryGetValue(semComponent.GetType(), out semComponentRules))
            {
                IEnumerable<SEMObjectValidationResult> tmpResults;
                List<SEMObjectValidationResult> resultList = null;
                foreach (var rule in semComponentRules)
                {
                    tmpResults = action(rule);
                    // Any non-null list marks a failure, even an empty one, which gives false with
                    // an empty result list.
                    if (tmpResults != null)
                    {
                        result = false;
                        if (resultList == null)
                        {
                            resultList = new List<SEMObjectValidationResult>();
                        }
                        resultList.AddRange(tmpResults);
                    }
                }
                validationResults = resultList;
            }
            return result;
        }

        /// <summary>
        /// 向系统报告验证错误
        /// </summary>
        /// <param name="results">验证结果</param>
        /// <param name="errorHandler">异常处理</param>
        private void OnValidationError(IEnumerable<SEMObjectValidationResult> results
            , EventHandler<SEMObjectValidationEventArgs> errorHandler)
        {
            // Nothing is raised when there were no errors or no subscribers, so without a handler
            // a rule failure is not reported and nothing is thrown here.
            if ((results != null) && (errorHandler != null))
            {
                SEMObjectValidationEventArgs e =
                    new SEMObjectValidationEventArgs(false, results);
                errorHandler(this, e);
                // All handlers run in turn on one args object created with Cancel false. The value
                // left by the last handler decides whether the caller gets a
                // SEMObjectValidationException carrying the same results.
                if (e.Cancel)
                {
                    throw new SEMObjectValidationException(results, SR.ValidationFailMessage, null);
                }
            }
        }
    }
}
