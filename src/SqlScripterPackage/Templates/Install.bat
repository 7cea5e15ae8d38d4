@echo off
rem Install step of the migration package
