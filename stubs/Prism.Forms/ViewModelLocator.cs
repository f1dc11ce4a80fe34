// Stand-in for Prism.Forms, which no registry here serves: the view model locator alone.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public static class ViewModelLocationProvider
    {
        internal static readonly Dictionary<Type, Type> ViewModels = new Dictionary<Type, Type>();

        public static void Register<TView, TViewModel>() => ViewModels[typeof(TView)] = typeof(TViewModel);
    }

    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty = BindableProperty.CreateAttached(
            "AutowireViewModel", typeof(bool), typeof(ViewModelLocator), false, propertyChanged: OnAutowireChanged);

        public static bool GetAutowireViewModel(BindableObject view) => (bool)view.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject view, bool value) => view.SetValue(AutowireViewModelProperty, value);

        static void OnAutowireChanged(BindableObject view, object oldValue, object newValue)
        {
            // An unregistered view gets no view model here, where Prism would look one up by its
            // naming convention.
            if ((bool)newValue && ViewModelLocationProvider.ViewModels.TryGetValue(view.GetType(), out var viewModel))
                view.BindingContext = Activator.CreateInstance(viewModel);
        }
    }
}
