/*
 * Contract for the main form: start a navigation stack from a control type and arguments, or
 * navigate using parameters.
 */
using System;
using WM5Pearl.Classes;

namespace WM5Pearl.Navigation
{
    public interface IMainForm
    {
        void BeginStack(Type userControlType, params object[] args);
        void NavigateTo(NavigationParameters navigationParameters);
    }
}
