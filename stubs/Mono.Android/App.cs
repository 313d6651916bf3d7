// Stand-in for Mono.Android (application and activities): the application context, activities started in
// Android's lifecycle order and kept in a stack, the manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public class Application : Context
    {
        public Application()
        {
            Context = this;
        }

        public Application(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : this()
        {
        }

        public static Context Context { get; private set; }

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        static readonly List<Activity> Running = new List<Activity>();

        /// <summary>The activity on top, the one the user sees.</summary>
        public static Activity Current => Running.LastOrDefault();

        public Application Application => (Application)Application.Context;
        public string Title { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsResumed { get; private set; }
        public View ContentView { get; private set; }

        /// <summary>Starts an activity as Android does: create, start, resume; the one below pauses and stops.</summary>
        public static Activity Launch(Type type, Intent intent)
        {
            // The intent is not handed to the new activity, and OnCreate always gets a null
            // bundle; on Android an activity can read the intent that started it and any saved
            // state.
            var activity = (Activity)Activator.CreateInstance(type);
            var below = Current;
            below?.Pause();
            Running.Add(activity);
            activity.OnCreate(null);
            activity.OnStart();
            activity.Resume();
            below?.OnStop();
            return activity;
        }

        public virtual void SetContentView(int layoutResId) => SetContentView(new LayoutInflater(this).Inflate(layoutResId, null));

        public void SetContentView(View view)
        {
            ContentView = view;
            view.DispatchAttachedToWindow();
        }

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        public View FindViewById(int id) => ContentView?.FindViewById(id);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnBackPressed() => Finish();

        public void Pause()
        {
            IsResumed = false;
            OnPause();
        }

        public void Resume()
        {
            IsResumed = true;
            OnResume();
        }

        public void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            // The finishing activity is paused, stopped and destroyed before the one below is
            // started and resumed; Android resumes the one below, after OnRestart, before it stops
            // and destroys the finishing one.
            Pause();
            OnStop();
            OnDestroy();
            Running.Remove(this);
            if (Current != null)
            {
                Current.OnStart();
                Current.Resume();
            }
        }
    }
}
