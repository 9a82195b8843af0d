/*
 * Supports grid column binding by mapping value types to unbound column types, compiling getter
 * and setter delegates from property lambdas, and keeping a static registry that maps field names
 * to column names per element type. RegisterColumnMapping fills that registry and
 * ResolveColumnCaption reads it, so a mapping affects only captions resolved after it is
 * registered. ResolveColumnCaption uses CreatePropertyAccessors just to get the property's name.
 * ToColumnBinder wraps a view in a BulkUpdateToolbar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class GridColumnHelpers
    {
        /// <summary>
        /// Both double and decimal map to Decimal; any type not listed here becomes Object in
        /// GetUnboundColumnType.
        /// </summary>
        private static readonly Dictionary<Type, UnboundColumnType> TypeMapping
            = new Dictionary<Type, UnboundColumnType>
        {
            { typeof(string), UnboundColumnType.String },
            { typeof(bool), UnboundColumnType.Boolean },
            { typeof(int), UnboundColumnType.Integer },
            { typeof(decimal), UnboundColumnType.Decimal },
            { typeof(double), UnboundColumnType.Decimal },
            { typeof(DateTime), UnboundColumnType.DateTime }
        };

        /// <summary>
        /// Passes every argument straight to the toolbar constructor; ElementType2 must have a
        /// parameterless constructor.
        /// </summary>
        public static BulkUpdateToolbar<ElementType2> ToColumnBinder<ElementType2>(this ColumnView gridView,
                                                                  Document doc = null,
                                                                  bool allowReadOnlyColumns = true,
                                                                  Control parentControl = null,
                                                                  bool autoRenameColumnForBindableProperties = false,
                                                                  bool autoApplyStyleFormatForBindableProperties = true)
            where ElementType2 : new()
        => new BulkUpdateToolbar<ElementType2>(gridView, 
                                       doc, 
                                       allowReadOnlyColumns, 
                                       parentControl, 
                                       autoRenameColumnForBindableProperties, 
                                       autoApplyStyleFormatForBindableProperties);

        /// <summary>
        /// Outer key is the element type's full name and inner key is a column field name; the
        /// value is the column name returned as the caption. It is static, so all grids share it.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> TypePropertyGridColumns { get; }
            = new Dictionary<string, Dictionary<string, string>>();

        public static UnboundColumnType GetUnboundColumnType<ElementType2>()
        {
            // For example, double gives Decimal and long, which is not in the table, gives Object.
            return TypeMapping.GetValueOrDefault(typeof(ElementType2), UnboundColumnType.Object);
        }

        public static (PropertyInfo PropertyInfo,
                Func<TSource, TProperty> Getter,
                Action<TSource, TProperty> Setter)
                CreatePropertyAccessors<TSource, TProperty>(Expression<Func<TSource, TProperty>> propertyLambda)
        {
            Expression expression = propertyLambda.Body;
            // Strips cast nodes so a boxing lambda such as x => (object)x.Count still reaches the
            // member access underneath.
            while (expression is UnaryExpression ue && (ue.NodeType == ExpressionType.Convert ||
                                                        ue.NodeType == ExpressionType.ConvertChecked))
            {
                expression = ue.Operand;
            }

            if (expression.NodeType != ExpressionType.MemberAccess)
            {
                throw new ArgumentException(string.Empty, nameof(propertyLambda));
            }

            var memberExpr = (MemberExpression)expression;
            expression = memberExpr.Expression;

            // Walks the member chain down to the lambda parameter, so x => x.A.B and x =>
            // ((Derived)x).P pass, while a chain rooted in a method call or a constant throws.
            while (expression.NodeType != ExpressionType.Parameter)
            {
                var kind = expression.NodeType;
                
                if (kind == ExpressionType.MemberAccess)
                {
                    expression = ((MemberExpression)expression).Expression;
                }
                else if (kind == ExpressionType.Convert || kind == ExpressionType.ConvertChecked)
                {
                    expression = ((UnaryExpression)expression).Operand;
                }
                else
                {
                    throw new ArgumentException(string.Empty, nameof(propertyLambda));
                }
            }

            // The member must be a property; a field access passes the checks above but fails at
            // this cast.
            var property = (PropertyInfo)memberExpr.Member;
            // Only a public setter is found here, so a property with a private or missing setter
            // gets a null setter.
            var method = property.GetSetMethod();
            var valueParameter = Expression.Parameter(typeof(TProperty), "value");
            // The setter reuses the original parameter and member expression and converts the
            // value to the property type, so with TProperty object and an int property the value
            // is unboxed before assignment.
            var setter = method is not null
                          ? Expression.Lambda<Action<TSource, TProperty>>(
                                Expression.Assign(memberExpr, Expression.Convert(valueParameter, property.PropertyType)),
                                propertyLambda.Parameters[0], valueParameter).Compile()
                          : null;

            return (property, propertyLambda.Compile(), setter);
        }

        public static string ResolveColumnCaption<ElementType2, TProperty>(this ElementType2 @this,
            Expression<Func<ElementType2, TProperty>> propertyLambda)
        {
            var name = CreatePropertyAccessors(propertyLambda).PropertyInfo.Name;

            // Falls back to the property name when the type or the field has no entry; for
            // example, after registering field Height with name colHeight, x => x.Height gives
            // colHeight, while x => x.Width gives Width.
            var columnNameDictionary = TypePropertyGridColumns.GetValueOrDefault(typeof(ElementType2).FullName,
                                                                                 default(Dictionary<string, string>));
            var columnName = columnNameDictionary == null
                ? string.Empty
                : columnNameDictionary.GetValueOrDefault(name, default(string));

            if (string.IsNullOrEmpty(columnName))
            {
                Debug.WriteLine(name);
                columnName = name;
            }

            return columnName;
        }

        /// <summary>
        /// An empty or null field name is ignored, and registering the same field name again for a
        /// type overwrites the earlier column name.
        /// </summary>
        internal static void RegisterColumnMapping<ElementType2>(string newName, string oldName)
        {
            if (!string.IsNullOrEmpty(newName))
            {
                TypePropertyGridColumns.GetOrAdd(typeof(ElementType2).FullName, static _ => new Dictionary<string, string>())
                                       [newName] = oldName;
            }
        }

        /// <summary>
        /// Keys the mapping by the column's FieldName and stores its Name as the caption.
        /// </summary>
        internal static void RegisterColumnMapping<ElementType2>(GridColumn column)
            => RegisterColumnMapping<ElementType2>(column.FieldName, column.Name);
    }
}
