// Stands in for Behaviors.Forms' EventHandlerBehavior: runs actions when an event of a view fires.
using System;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

namespace Behaviors
{
    /// <summary>
    /// Listens to the event named EventName of the element it is attached to and runs each of its
    /// Actions when it fires. The actions take the element's BindingContext, and follow it, so
    /// their bindings resolve against the element's view model.
    /// </summary>
    public class EventHandlerBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventHandlerBehavior));

        public static readonly BindableProperty ActionsProperty = BindableProperty.Create(nameof(Actions), typeof(List<InvokeCommandAction>), typeof(EventHandlerBehavior),
            defaultValueCreator: b => new List<InvokeCommandAction>());

        VisualElement element;
        EventInfo eventInfo;
        Delegate handler;

        /// <summary>The name of the element's event to listen to.</summary>
        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        /// <summary>The actions run when the event fires.</summary>
        public List<InvokeCommandAction> Actions
        {
            get => (List<InvokeCommandAction>)GetValue(ActionsProperty);
            set => SetValue(ActionsProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            element = bindable;
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName);
            handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, typeof(EventHandlerBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)));
            eventInfo.AddEventHandler(bindable, handler);
            bindable.BindingContextChanged += OnElementBindingContextChanged;
            OnElementBindingContextChanged(bindable, EventArgs.Empty);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            eventInfo.RemoveEventHandler(bindable, handler);
            bindable.BindingContextChanged -= OnElementBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        void OnElementBindingContextChanged(object sender, EventArgs e)
        {
            foreach (var action in Actions)
                action.BindingContext = element.BindingContext;
        }

        void OnEvent(object sender, EventArgs e)
        {
            foreach (var action in Actions)
                action.Execute();
        }
    }
}
