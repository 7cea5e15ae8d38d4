@echo off
rem PostLoad step of the migration package
